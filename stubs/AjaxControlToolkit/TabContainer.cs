// Stand-in: AjaxControlToolkit's TabContainer and TabPanel (the toolkit is not served). Plain HTML tabs:
// the active index travels in a hidden field (the control's post data) and ViewState; a click on a header
// shows its panel, or, when AutoPostBack is set, posts back naming the container as its source (so the page
// validates nothing) and raises ActiveTabChanged.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    [ParseChildren(false)]
    public class TabContainer : WebControl, IPostBackDataHandler
    {
        const string Script = "function ajaxTab(id,i,pb){var h=document.getElementById(id+'_h');h.value=i;if(pb){__doPostBack(h.name,'');return false;}" +
            "var e=document.querySelectorAll('#'+id+'>[data-i],#'+id+'>div>a[data-i]');for(var k=0;k<e.length;k++){var s=e[k].getAttribute('data-i')==i;" +
            "if(e[k].tagName=='A')e[k].style.fontWeight=s?'bold':'';else e[k].style.display=s?'':'none';}return false;}";

        public event EventHandler ActiveTabChanged;

        public bool AutoPostBack { get; set; }

        public int ActiveTabIndex
        {
            get { return (int?)ViewState["ActiveTabIndex"] ?? 0; }
            set { ViewState["ActiveTabIndex"] = value; }
        }

        public TabPanel ActiveTab
        {
            get { return Tabs.ElementAtOrDefault(ActiveTabIndex); }
        }

        /// <summary>
        /// Each read builds a new list from the child controls, so adding to or removing from it
        /// changes no tabs, unlike the toolkit's TabPanelCollection, whose Add puts the panel into
        /// the container.
        /// </summary>
        public List<TabPanel> Tabs
        {
            get { return Controls.OfType<TabPanel>().ToList(); }
        }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            int indice;
            if (!int.TryParse(postCollection[postDataKey], out indice) || indice == ActiveTabIndex) return false;
            ActiveTabIndex = indice;
            return true;
        }

        public void RaisePostDataChangedEvent()
        {
            if (ActiveTabChanged != null) ActiveTabChanged(this, EventArgs.Empty);
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            Page.ClientScript.RegisterClientScriptBlock(typeof(TabContainer), "ajaxTab", Script, true);
            if (AutoPostBack) Page.ClientScript.GetPostBackEventReference(this, "");
        }

        protected override void Render(HtmlTextWriter w)
        {
            List<TabPanel> tabs = Tabs;
            w.Write("<div id=\"{0}\"><input type=\"hidden\" id=\"{0}_h\" name=\"{1}\" value=\"{2}\" /><div>", ClientID, UniqueID, ActiveTabIndex);
            for (int i = 0; i < tabs.Count; i++)
            {
                if (!tabs[i].Visible) continue;
                string estilo = "padding:4px 10px;margin-right:2px;border:1px solid #ccc;text-decoration:none;" + (i == ActiveTabIndex ? "font-weight:bold" : "");
                if (tabs[i].Enabled && Enabled)
                    w.Write("<a href=\"#\" data-i=\"{0}\" style=\"{1}\" onclick=\"return ajaxTab('{2}',{0},{3})\">{4}</a>", i, estilo, ClientID, AutoPostBack ? "true" : "false", tabs[i].HeaderText);
                else
                    w.Write("<span style=\"{0}color:#999\">{1}</span>", estilo, tabs[i].HeaderText);
            }
            w.Write("</div>");
            for (int i = 0; i < tabs.Count; i++)
            {
                if (!tabs[i].Visible) continue;
                w.Write("<div data-i=\"{0}\" style=\"border:1px solid #ccc;padding:6px;{1}\">", i, i == ActiveTabIndex ? "" : "display:none");
                tabs[i].RenderControl(w);
                w.Write("</div>");
            }
            w.Write("</div>");
        }
    }

    [ParseChildren(true)]
    public class TabPanel : WebControl
    {
        public string HeaderText { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty), TemplateInstance(TemplateInstance.Single)]
        public ITemplate ContentTemplate { get; set; }

        protected override void OnInit(EventArgs e)
        {
            if (ContentTemplate != null) ContentTemplate.InstantiateIn(this);
            base.OnInit(e);
        }

        protected override void Render(HtmlTextWriter w)
        {
            RenderChildren(w);
        }
    }
}
