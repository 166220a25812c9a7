/*
 * Holds one string identifier as a serializable user type. Both constructors run initialize, so
 * the identifier starts as an empty string rather than null.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
	[Serializable]
	public class SdtSDT_SEG_RECURSOS : GxUserType
	{
		public SdtSDT_SEG_RECURSOS( )
		{
			/* Constructor for serialization */
			initialize();
		}

		public SdtSDT_SEG_RECURSOS( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		public string gxTpr_Recu_id
		{
			get {
				return gxTv_SdtSDT_SEG_RECURSOS_Recu_id ;
			}
			set {
				gxTv_SdtSDT_SEG_RECURSOS_Recu_id = value;
			}
		}

		public void initialize( )
		{
			gxTv_SdtSDT_SEG_RECURSOS_Recu_id = "";
		}

		protected string gxTv_SdtSDT_SEG_RECURSOS_Recu_id ;
	}

}
