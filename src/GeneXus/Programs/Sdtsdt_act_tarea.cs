/*
 * Serializable user type with no data members; initialize is empty, so the two constructors differ
 * only in whether they store a context.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
	[Serializable]
	public class Sdtsdt_act_tarea : GxUserType
	{
		public Sdtsdt_act_tarea( )
		{
			/* Constructor for serialization */
			initialize();
		}

		public Sdtsdt_act_tarea( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		public void initialize( )
		{
		}
	}

}
