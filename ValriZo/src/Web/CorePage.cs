/*
 * Base class for Web Forms pages. It gives subclasses template fields to fill in, shortcuts to
 * request details and to form or query values that forward to ValriZo.Web.Request, and text
 * helpers that forward to Text. OnInit puts a default title and template in place, which
 * subclasses can overwrite in their own OnInit after calling base, or in later page events.
 */
using System;
using System.Text;

namespace ValriZo.Web
{
    /// <summary>
    /// CorePage 的摘要说明
    /// </summary>
    public class CorePage : System.Web.UI.Page
    {
        #region 定义变量
        /// <summary>
        /// Shared buffer that derived pages use to build template output. Nothing in this class
        /// writes to it.
        /// </summary>
        protected StringBuilder templateBuilder = new StringBuilder();
        protected string Meta;
        protected string Script;
        protected string Link;
        protected string Template;
        protected string Title;
        protected string MetaKeywords;
        protected string MetaDescription;
        #endregion

        #region 读取属性
        protected string RootPath
        {
            // Fully qualified because inside a Page the bare name Request binds to the inherited
            // Page.Request property, not to the ValriZo.Web.Request type. The other shortcuts
            // below follow the same pattern.
            get { return ValriZo.Web.Request.RootPath; }
        }

        protected bool IsGet
        {
            get { return ValriZo.Web.Request.IsGet; }
        }

        protected bool IsPost
        {
            get { return ValriZo.Web.Request.IsPost; }
        }

        protected string ClientIp
        {
            get { return ValriZo.Web.Request.ClientIp; }
        }

        protected string Browser
        {
            get { return ValriZo.Web.Request.Browser; }
        }

        protected string CurrentUrl
        {
            get { return ValriZo.Web.Request.CurrentUrl; }
        }

        protected string UrlReferrer
        {
            get { return ValriZo.Web.Request.UrlReferrer; }
        }

        protected string PageName
        {
            get { return ValriZo.Web.Request.PageName; }
        }
        #endregion

        #region 读取参数方法
        protected string Post(string name)
        {
            return ValriZo.Web.Request.GetFormString(name);
        }

        /// <summary>
        /// Passes isNullValue unchanged to Request.GetFormString, which decides what comes back for
        /// an absent field. The query and mixed variants below work the same way.
        /// </summary>
        protected string Post(string name, object isNullValue)
        {
            return ValriZo.Web.Request.GetFormString(name, isNullValue);
        }

        protected string Get(string name)
        {
            return ValriZo.Web.Request.GetQueryString(name);
        }

        protected string Get(string name, object isNullValue)
        {
            return ValriZo.Web.Request.GetQueryString(name, isNullValue);
        }

        protected string GetString(string name, object isNullValue)
        {
            return ValriZo.Web.Request.GetString(name, isNullValue);
        }

        protected string GetServerString(string name)
        {
            return ValriZo.Web.Request.GetServerString(name);
        }
        #endregion

        #region 实用方法
        protected string MD5(string str)
        {
            return Text.MD5(str);
        }

        protected string DesEncrypt(string str, string key)
        {
            return Text.DesEncrypt(str, key);
        }

        protected string DesDecrypt(string str, string key)
        {
            return Text.DesDecrypt(str, key);
        }

        protected string SubString(string str, int length, string more)
        {
            return Text.SubString(str, length, more);
        }

        protected string AddZero(int number)
        {
            return Text.AddZero(number);
        }
        #endregion

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // Assigned after base.OnInit, so every page starts with these values unless the
            // subclass overwrites them.
            Title = "首页";
            Template = "default";
        }
    }
}
