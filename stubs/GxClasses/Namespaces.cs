// Stand-in for the GeneXus .NET runtime (GxClasses): namespaces that the generated files name in their usings
// and that hold nothing they call.
namespace GeneXus.Web
{
	public static class GxWebNamespace
	{
	}
}

namespace GeneXus.Web.Security
{
	public static class GxWebSecurityNamespace
	{
	}
}

namespace GeneXus.Http
{
	public static class GxHttpNamespace
	{
	}
}
