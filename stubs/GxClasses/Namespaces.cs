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


namespace GeneXus.Configuration
{
	public static class GxConfigurationNamespace
	{
	}
}

namespace GeneXus.Resources
{
	public static class GxResourcesNamespace
	{
	}
}

namespace GeneXus.Html
{
	public static class GxHtmlNamespace
	{
	}
}

namespace GeneXus.Http.Client
{
	public static class GxHttpClientNamespace
	{
	}
}

namespace GeneXus.XML
{
	public static class GxXmlNamespace
	{
	}
}

namespace GeneXus.Search
{
	public static class GxSearchNamespace
	{
	}
}
