/*
 * An HTTP module that rewrites incoming request paths using regular-expression rules read from
 * RewriterConfiguration. On each BeginRequest it first checks the file extension of the request
 * against the configured Allow filter, and only allowed types go on to rule matching. The first
 * rule whose resolved From pattern matches the raw URL produces the new path. A RewriteEventArgs
 * carrying both paths is then raised through the Rewrite event, and its handlers may change ToUri
 * before the context path is rewritten to it.
 */
using System;
using System.Web;
using System.IO;
using System.Text.RegularExpressions;

namespace ValriZo.Web.UrlRewriter
{
    /// <summary>
    /// Url重写模块
    /// </summary>
    public class RewriteModule : IHttpModule
    {
        #region 事件处理器
        //定义事件处理器。
        public delegate void RewriteHandler(
        object sender,
        RewriteEventArgs e);
        //定义事件 
        public event RewriteHandler Rewrite;
        #endregion

        #region IHttpModule 接口的实现
        //初始化模块
        public virtual void Init(HttpApplication app)
        {
            // Hooks BeginRequest, the first pipeline event, so the path is rewritten before
            // ASP.NET maps the request to a handler.
            app.BeginRequest += new EventHandler(app_BeginRequest);
        }
        //释放模块
        public virtual void Dispose()
        {
        }
        #endregion

        #region 请求开始事件
        void app_BeginRequest(object sender, EventArgs e)
        {
            //获取当前用户请求的虚拟路径。
            HttpContext oContext = ((HttpApplication)sender).Context;
            //获取用户访问的URL
            string currentPath = oContext.Request.RawUrl;
            //获取用户请求的文件扩展名;
            string ext = System.IO.Path.GetExtension(oContext.Request.FilePath).ToLower();
            //去掉扩展名前的点，得到文件类型。
            string fileType = ext.TrimStart('.');
            //检查是否允许重写文件类型
            Allow allow = RewriterConfiguration.GetConfig().Allow;
            bool isRewrite = false;
            // Entries may be separated by '|', ';' or ',', so "aspx|html;htm" becomes
            // "aspx,html,htm". Entries are lowercased but not trimmed. A path without an extension
            // gives fileType "", which matches only an empty entry, such as one left by a trailing
            // separator.
            string filter = allow.Filter.Replace("|", ",").Replace(";", ",");
            foreach (string val in filter.Split(','))
            {
                if (val.ToLower() == fileType)
                {
                    isRewrite = true;
                    break;
                }
            }
            //如果不是指定允许重写的文件类型，并且存在禁止设置，则使用禁止配置
            if (!isRewrite)
            {
                Deny deny = RewriterConfiguration.GetConfig().Deny;
                filter = deny.Filter.Replace("|", ",").Replace(";", ",");
                foreach (string val in filter.Split(','))
                {
                    if (val.ToLower() == fileType)
                    {
                        isRewrite = false;
                        break;
                    }
                }
            }
            // Any file type that is not listed in Allow leaves the request untouched.
            if (!isRewrite)
            {
                return;
            }

            //从配置文件中获取用户定义的重写规则。
            RewriterRuleCollection oRules = RewriterConfiguration.GetConfig().Rules;

            //声明一个局部变量，存储最终将重写的文件
            string sRewriteUrl = null;
            bool isMatch = false;

            //这里将利用这样一个循环依次读取配置文件中的所有规则并依次与
            //用户请求比较。直到用户请求与某规则匹配。
            //然后替换url为配置文件中设置的url。


            //遍历用户定义规则，并与当前请求进行比较。找到匹配则停止
            for (int i = 0; i < oRules.Count; i++)
            {
                // Each From is resolved against the application path and anchored with ^ and $. It
                // must therefore match the whole raw URL, query string included, and matching
                // ignores case.
                string lookFor = "^" + RewriterUtils.ResolveUrl(oContext.Request.ApplicationPath, oRules[i].From) + "$";
                Regex re = new Regex(lookFor, RegexOptions.IgnoreCase);
                if (re.IsMatch(currentPath))
                {
                    // Regex.Replace puts capture groups into To before the result is resolved
                    // again against the application path. For example, From "/news/(\d+)" with To
                    // "/news.aspx?id=$1" turns "/news/12" into "/news.aspx?id=12".
                    sRewriteUrl = RewriterUtils.ResolveUrl(oContext.Request.ApplicationPath, re.Replace(currentPath, oRules[i].To));
                    isMatch = true;
                    // Stops at the first match, so the order of rules in the configuration decides
                    // priority.
                    break;
                }
            }

            //如果未找到使用用户当前的请求
            if (sRewriteUrl == null)
            {
                // Without a match the path is still rewritten, to the unchanged raw URL, and
                // handlers still receive the event with IsRewrite false.
                sRewriteUrl = currentPath;
            }
            // 重写请求
            RewriteEventArgs reArgs = new RewriteEventArgs(currentPath, sRewriteUrl, isMatch);
            OnRewrite(sender, reArgs);
            // ToUri is read after the event is raised, so a change a handler makes to it takes
            // effect.
            oContext.RewritePath(reArgs.ToUri);
        }
        #endregion

        #region OnRewrite方法
        /// <summary>
        /// Virtual, so a subclass can intercept or replace how the Rewrite event is raised.
        /// </summary>
        protected virtual void OnRewrite(object sender, RewriteEventArgs e)
        {
            if (Rewrite != null)
            {
                Rewrite(sender, e);
            }
        }
        #endregion
    }

    /// <summary>
    /// 重写事件类
    /// </summary>
    public class RewriteEventArgs : EventArgs
    {
        #region 定义变量
        private string fromUrl;
        private string toUrl;
        private string fromUri;
        private string toUri;
        private bool isRewrite;
        #endregion

        #region 读取/设置属性
        /// <summary>
        /// 来源Url
        /// </summary>
        public string FromUrl
        {
            get { return fromUrl; }
            set { fromUrl = value; }
        }

        /// <summary>
        /// 目的Url
        /// </summary>
        public string ToUrl
        {
            get { return toUrl; }
            set { toUrl = value; }
        }

        /// <summary>
        /// 来源Uri
        /// </summary>
        public string FromUri
        {
            get { return fromUri; }
            set { fromUri = value; }
        }

        /// <summary>
        /// 目的Uri
        /// </summary>
        public string ToUri
        {
            get { return toUri; }
            set { toUri = value; }
        }

        /// <summary>
        /// 是否匹配到规则被重写
        /// </summary>
        public bool IsRewrite
        {
            get { return isRewrite; }
            set { isRewrite = value; }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 重写事件类构造函数
        /// </summary>
        /// <param name="from">来源Uri(如：/test/123)</param>
        /// <param name="to">目的Ui(如：/test.aspx?a=123)</param>
        /// <param name="isRewrite">是否匹配到规则被重写</param>
        public RewriteEventArgs(string from, string to, bool isRewrite)
        {
            // FromUrl and ToUrl are cut at the first '?' only here, so "/test.aspx?a=123" gives
            // "/test.aspx". Setting ToUri or FromUri later does not update them.
            this.isRewrite = isRewrite;
            fromUri = from;
            toUri = to;
            fromUrl = fromUri.IndexOf('?') != -1 ? fromUri.Substring(0, fromUri.IndexOf('?')) : fromUri;
            toUrl = toUri.IndexOf('?') != -1 ? toUri.Substring(0, toUri.IndexOf('?')) : toUri;
        }
        #endregion
    }
}
