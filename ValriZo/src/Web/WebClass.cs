/*
 * Base class giving derived helpers static shortcuts to HttpContext.Current and its request,
 * response, server and session. Each access resolves the context again, so outside a request
 * Current is null and the other shortcuts throw.
 */
using System.Web;
using System.Web.UI;

namespace ValriZo.Web
{
	public abstract class WebClass
	{
		#region 当前上下文
		protected static HttpContext Current {
			get {
				return HttpContext.Current;
			}
		}
		#endregion

		#region 内置对象
		protected static HttpRequest Request {
			get {
				return Current.Request;
			}
		}

		protected static HttpResponse Response {
			get {
				return Current.Response;
			}
		}

		protected static HttpServerUtility Server {
			get {
				return Current.Server;
			}
		}

		protected static System.Web.SessionState.HttpSessionState Session {
			get {
				return Current.Session;
			}
		}
		#endregion
	}
}
