// スタブ(代役): ブラウザエンジン代役の DOM。HtmlAgilityPack の節点を Mono.WebBrowser.DOM の形で見せます。
// Mono の HtmlDocument / HtmlElement / HtmlElementCollection が呼ぶ部分だけを実装し、それ以外は NotSupportedException です。
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using HtmlAgilityPack;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    /// <summary>
    /// 節点の共通部分
    /// </summary>
    public abstract class ClsDomNode : INode
    {
        /// <summary>
        /// HtmlAgilityPackの節点
        /// </summary>
        internal readonly HtmlNode m_hn;

        protected ClsDomNode(HtmlNode hn)
        {
            m_hn = hn;
        }

        /// <summary>
        /// 属性値(実体参照を戻した値)、無いときは""
        /// </summary>
        internal static string Attr(HtmlNode hn, string strName)
        {
            return HtmlEntity.DeEntitize(hn.GetAttributeValue(strName, ""));
        }

        public abstract IDocument Owner { get; }

        /// <summary>
        /// Changing the tree or attaching handlers throws in this stub, unlike a real browser DOM,
        /// which adds or removes the node or registers the handler.
        /// </summary>
        public INode AppendChild(INode child) => throw new NotSupportedException();
        public void AttachEventHandler(string eventName, Delegate handler) => throw new NotSupportedException();
        public void AttachEventHandler(string eventName, EventHandler handler) => throw new NotSupportedException();
        public void DetachEventHandler(string eventName, Delegate handler) => throw new NotSupportedException();
        public void DetachEventHandler(string eventName, EventHandler handler) => throw new NotSupportedException();
        public void FireEvent(string eventName) => throw new NotSupportedException();
        public INode InsertBefore(INode newChild, INode refChild) => throw new NotSupportedException();
        public INode RemoveChild(INode child) => throw new NotSupportedException();
        public INode ReplaceChild(INode newChild, INode oldChild) => throw new NotSupportedException();
        public IntPtr AccessibleObject => throw new NotSupportedException();
        public IAttributeCollection Attributes => throw new NotSupportedException();
        public INodeList ChildNodes => throw new NotSupportedException();
        public INode FirstChild => throw new NotSupportedException();
        public INode LastChild => throw new NotSupportedException();
        public string LocalName => throw new NotSupportedException();
        public INode Next => throw new NotSupportedException();
        public INode Parent => throw new NotSupportedException();
        public INode Previous => throw new NotSupportedException();
        public NodeType Type => throw new NotSupportedException();
        public string Value { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }

#pragma warning disable 67
        /// <summary>
        /// These events are never raised in this stub, unlike a real browser, which fires them on
        /// user input.
        /// </summary>
        public event NodeEventHandler Click;
        public event NodeEventHandler DoubleClick;
        public event NodeEventHandler KeyDown;
        public event NodeEventHandler KeyPress;
        public event NodeEventHandler KeyUp;
        public event NodeEventHandler MouseDown;
        public event NodeEventHandler MouseEnter;
        public event NodeEventHandler MouseLeave;
        public event NodeEventHandler MouseMove;
        public event NodeEventHandler MouseOver;
        public event NodeEventHandler MouseUp;
        public event NodeEventHandler OnBlur;
        public event NodeEventHandler OnFocus;
#pragma warning restore 67
    }

    /// <summary>
    /// 要素
    /// </summary>
    public class ClsDomElement : ClsDomNode, IElement
    {
        /// <summary>
        /// この要素のページ
        /// </summary>
        private readonly ClsDomDocument m_docPage;

        internal ClsDomElement(ClsDomDocument docPage, HtmlNode hn) : base(hn)
        {
            m_docPage = docPage;
        }

        /// <summary>
        /// この要素を対象にスクリプトを受け付けるページ(HtmlElement.InvokeMember が使う)
        /// </summary>
        public override IDocument Owner { get { return new ClsDomDocument(m_docPage, m_hn); } }

        /// <summary>
        /// 属性を返します。checked と selected は Windows のブラウザと同じく "True" / "False" です
        /// </summary>
        public string GetAttribute(string name)
        {
            switch (name.ToLowerInvariant())
            {
                case "checked":
                    return m_hn.Attributes.Contains("checked") ? "True" : "False";
                case "selected":
                    HtmlNode hnSelect = m_hn.Ancestors("select").FirstOrDefault();
                    bool bSelected = hnSelect == null ? m_hn.Attributes.Contains("selected") : ClsDomDocument.SelectedOption(hnSelect) == m_hn;
                    return bSelected ? "True" : "False";
                default:
                    return Attr(m_hn, name);
            }
        }

        /// <summary>
        /// 属性を設定します。selected はその選択肢を選び、value はフォームが送る値になります
        /// </summary>
        public void SetAttribute(string name, string value)
        {
            string strName = name.ToLowerInvariant();
            if (strName == "checked" || strName == "selected")
            {
                ClsDomDocument.SetFlag(m_hn, strName, !"false".Equals(value, StringComparison.OrdinalIgnoreCase));
            }
            else
            {
                m_hn.SetAttributeValue(strName, value);
            }
        }

        public bool HasAttribute(string name) { return m_hn.Attributes.Contains(name); }
        public IElementCollection GetElementsByTagName(string id) { return new ClsDomList(m_docPage, m_hn.Descendants(id.ToLowerInvariant())); }
        /// <summary>
        /// Setting InnerText or InnerHTML throws in this stub, unlike a real DOM, which replaces
        /// the element's content.
        /// </summary>
        public string InnerText { get { return HtmlEntity.DeEntitize(m_hn.InnerText).Trim(); } set => throw new NotSupportedException(); }
        public string InnerHTML { get { return m_hn.InnerHtml; } set => throw new NotSupportedException(); }
        public string TagName { get { return m_hn.Name.ToUpperInvariant(); } }

        public IElement AppendChild(IElement child) => throw new NotSupportedException();
        public void Blur() => throw new NotSupportedException();
        public void Focus() => throw new NotSupportedException();
        public void ScrollIntoView(bool alignWithTop) => throw new NotSupportedException();
        public IElementCollection All => throw new NotSupportedException();
        public IElementCollection Children => throw new NotSupportedException();
        public int ClientHeight => throw new NotSupportedException();
        public int ClientWidth => throw new NotSupportedException();
        public Stream ContentStream => throw new NotSupportedException();
        public bool Disabled { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public int OffsetHeight => throw new NotSupportedException();
        public int OffsetLeft => throw new NotSupportedException();
        public IElement OffsetParent => throw new NotSupportedException();
        public int OffsetTop => throw new NotSupportedException();
        public int OffsetWidth => throw new NotSupportedException();
        public string OuterHTML { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public string OuterText { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public int ScrollHeight => throw new NotSupportedException();
        public int ScrollLeft { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public int ScrollTop { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public int ScrollWidth => throw new NotSupportedException();
        public string Style { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public int TabIndex { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
    }

    /// <summary>
    /// 要素の一覧(列挙と添字で使う)
    /// </summary>
    public class ClsDomList : ArrayList, IElementCollection
    {
        internal ClsDomList(ClsDomDocument docPage, IEnumerable<HtmlNode> hnNodes)
        {
            foreach (HtmlNode hn in hnNodes) Add(new ClsDomElement(docPage, hn));
        }

        IElement IElementCollection.this[int index] { get { return (IElement)this[index]; } set => throw new NotSupportedException(); }
        INode INodeList.this[int index] { get { return (INode)this[index]; } set => throw new NotSupportedException(); }
    }

    /// <summary>
    /// ページ。要素の Owner として作られたときは、その要素へのスクリプト(click / submit)を受け付けます
    /// </summary>
    public class ClsDomDocument : ClsDomNode, IDocument
    {
        /// <summary>
        /// ページを開いたブラウザ
        /// </summary>
        private readonly WebBrowser m_brw;

        /// <summary>
        /// ページのURL
        /// </summary>
        private readonly string m_strUrl;

        /// <summary>
        /// InvokeScript の対象の要素(ページそのもののときはnull)
        /// </summary>
        private readonly HtmlNode m_hnTarget;

        /// <summary>
        /// The page is only parsed, so its own scripts never run in this stub, unlike a real
        /// browser engine, which executes them while loading.
        /// </summary>
        internal ClsDomDocument(WebBrowser brw, string strUrl, string strHtml) : base(Parse(strHtml))
        {
            m_brw = brw;
            m_strUrl = strUrl;
        }

        internal ClsDomDocument(ClsDomDocument docPage, HtmlNode hnTarget) : base(docPage.m_hn)
        {
            m_brw = docPage.m_brw;
            m_strUrl = docPage.m_strUrl;
            m_hnTarget = hnTarget;
        }

        private static HtmlNode Parse(string strHtml)
        {
            HtmlDocument hd = new HtmlDocument();
            hd.LoadHtml(strHtml);
            return hd.DocumentNode;
        }

        public override IDocument Owner { get { return this; } }
        public string Url { get { return m_strUrl; } }
        public IElementCollection GetElementsByTagName(string id) { return new ClsDomList(this, m_hn.Descendants(id.ToLowerInvariant())); }
        public IElementCollection Forms { get { return GetElementsByTagName("form"); } }

        public IElement GetElementById(string id)
        {
            HtmlNode hn = m_hn.Descendants().FirstOrDefault(n => n.NodeType == HtmlNodeType.Element && n.Id == id);
            return hn == null ? null : new ClsDomElement(this, hn);
        }

        public IElement Body
        {
            get
            {
                HtmlNode hn = m_hn.Descendants("body").FirstOrDefault();
                return hn == null ? null : new ClsDomElement(this, hn);
            }
        }

        /// <summary>
        /// HtmlElement.InvokeMember の "eval ('click()');" などを対象の要素に行います
        /// </summary>
        public string InvokeScript(string script)
        {
            // Only eval ('name()'); on an element-bound document is handled, as submit on a form
            // or click on a submit input or checkbox; other scripts throw, and other clicks do
            // nothing, unlike a real engine, which runs any script.
            Match m = Regex.Match(script, @"^eval \('(\w+)\(\)'\);$");
            if (m_hnTarget == null || !m.Success) throw new NotSupportedException(script);
            string strType = Attr(m_hnTarget, "type").ToLowerInvariant();
            if (m.Groups[1].Value == "submit" && m_hnTarget.Name == "form")
            {
                Submit(m_hnTarget, null);
            }
            else if (m.Groups[1].Value == "click" && m_hnTarget.Name == "input" && strType == "submit")
            {
                HtmlNode hnForm = m_hnTarget.Ancestors("form").FirstOrDefault();
                if (hnForm != null) Submit(hnForm, m_hnTarget);
            }
            else if (m.Groups[1].Value == "click" && m_hnTarget.Name == "input" && strType == "checkbox")
            {
                SetFlag(m_hnTarget, "checked", !m_hnTarget.Attributes.Contains("checked"));
            }
            return "";
        }

        /// <summary>
        /// javascript: のURLを解釈します。プロジェクトが使う形だけ:
        /// void(document.getElementsByName('NAME')[i].checked=true|false) と document.forms[i].submit()
        /// </summary>
        /// <returns>新しいページを開いたらtrue</returns>
        internal bool RunScript(string strScript)
        {
            // Only these two javascript: forms are recognised; anything else is ignored and
            // returns false, unlike a real browser, which runs whatever script the URL holds.
            Match m = Regex.Match(strScript, @"document\.getElementsByName\('([^']*)'\)\[(\d+)\]\.checked\s*=\s*(true|false)");
            if (m.Success)
            {
                HtmlNode hn = m_hn.Descendants().Where(n => n.NodeType == HtmlNodeType.Element && Attr(n, "name") == m.Groups[1].Value)
                    .ElementAtOrDefault(int.Parse(m.Groups[2].Value));
                if (hn != null) SetFlag(hn, "checked", m.Groups[3].Value == "true");
                return false;
            }
            m = Regex.Match(strScript, @"document\.forms\[(\d+)\]\.submit\(\)");
            HtmlNode hnForm = m.Success ? m_hn.Descendants("form").ElementAtOrDefault(int.Parse(m.Groups[1].Value)) : null;
            if (hnForm == null) return false;
            Submit(hnForm, null);
            return true;
        }

        /// <summary>
        /// checked / selected を付け外しします。選択肢を選ぶときは同じselectのほかの選択を外します
        /// </summary>
        internal static void SetFlag(HtmlNode hn, string strFlag, bool bOn)
        {
            HtmlNode hnSelect = hn.Ancestors("select").FirstOrDefault();
            if (bOn && strFlag == "selected" && hnSelect != null)
            {
                // Every other option is cleared even when the select has the multiple attribute,
                // unlike a browser, which keeps the other selections in a multiple select.
                foreach (HtmlNode hnOption in hnSelect.Descendants("option")) hnOption.Attributes.Remove("selected");
            }
            if (bOn) hn.SetAttributeValue(strFlag, strFlag);
            else hn.Attributes.Remove(strFlag);
        }

        /// <summary>
        /// selectで選ばれている選択肢(selected が無ければ最初の選択肢)
        /// </summary>
        internal static HtmlNode SelectedOption(HtmlNode hnSelect)
        {
            List<HtmlNode> hnOptions = hnSelect.Descendants("option").ToList();
            // With no selected option the first option is taken even if it is disabled, unlike a
            // browser, which picks the first option that is not disabled.
            return hnOptions.FirstOrDefault(n => n.Attributes.Contains("selected")) ?? hnOptions.FirstOrDefault();
        }

        /// <summary>
        /// フォームを送信し、その応答を新しいページにします
        /// </summary>
        /// <param name="hnForm">フォーム</param>
        /// <param name="hnSubmit">押された送信ボタン(無いときはnull)</param>
        private void Submit(HtmlNode hnForm, HtmlNode hnSubmit)
        {
            List<string> lstPairs = new List<string>();
            // Only named select, text, password and hidden inputs, the pressed submit input and
            // checked checkboxes are sent; textarea, radio buttons and other input types are left
            // out and disabled controls are still sent, unlike a browser following the HTML form
            // rules.
            foreach (HtmlNode hn in hnForm.Descendants().Where(n => Attr(n, "name") != ""))
            {
                string strValue = null;
                string strType = hn.Attributes.Contains("type") ? Attr(hn, "type").ToLowerInvariant() : "text";
                if (hn.Name == "select")
                {
                    HtmlNode hnOption = SelectedOption(hn);
                    if (hnOption != null) strValue = hnOption.Attributes.Contains("value") ? Attr(hnOption, "value") : HtmlEntity.DeEntitize(hnOption.InnerText).Trim();
                }
                else if (hn.Name == "input" && (strType == "text" || strType == "password" || strType == "hidden" || hn == hnSubmit))
                {
                    strValue = Attr(hn, "value");
                }
                else if (hn.Name == "input" && strType == "checkbox" && hn.Attributes.Contains("checked"))
                {
                    strValue = hn.Attributes.Contains("value") ? Attr(hn, "value") : "on";
                }
                if (strValue != null) lstPairs.Add(WebUtility.UrlEncode(Attr(hn, "name")) + "=" + WebUtility.UrlEncode(strValue));
            }
            string strData = string.Join("&", lstPairs);
            Uri uAction = new Uri(new Uri(m_strUrl), Attr(hnForm, "action"));
            if (Attr(hnForm, "method").ToLowerInvariant() == "post")
            {
                m_brw.Request(uAction.AbsoluteUri, strData);
            }
            else
            {
                m_brw.Request(new UriBuilder(uAction) { Query = strData }.Uri.AbsoluteUri, null);
            }
        }

        public IAttribute CreateAttribute(string name) => throw new NotSupportedException();
        public IElement CreateElement(string tagName) => throw new NotSupportedException();
        public IElement GetElement(int x, int y) => throw new NotSupportedException();
        public void Write(string text) => throw new NotSupportedException();
        public IElement Active => throw new NotSupportedException();
        public string ActiveLinkColor { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IElementCollection Anchors => throw new NotSupportedException();
        public IElementCollection Applets => throw new NotSupportedException();
        public string BackColor { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public string Background { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public string Charset { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public string Cookie { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IDocumentType DocType => throw new NotSupportedException();
        public IElement DocumentElement => throw new NotSupportedException();
        public string Domain => throw new NotSupportedException();
        public string ForeColor { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IElementCollection Images => throw new NotSupportedException();
        public IDOMImplementation Implementation => throw new NotSupportedException();
        public string LinkColor { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IElementCollection Links => throw new NotSupportedException();
        public IStylesheetList Stylesheets => throw new NotSupportedException();
        public string Title { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public string VisitedLinkColor { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IWindow Window => throw new NotSupportedException();
#pragma warning disable 67
        /// <summary>
        /// LoadStopped is never raised in this stub, unlike a real browser document, which signals
        /// when loading ends.
        /// </summary>
        public event EventHandler LoadStopped;
#pragma warning restore 67
    }
}
