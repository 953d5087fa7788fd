// Plain stand-in of the client shell (Peltelor.Common): not the vendor's code.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;

namespace Peltelor.Common.UI
{
    /// <summary>外壳显示的窗口。</summary>
    public interface IWindow
    {
        string Name { get; set; }

        string Text { get; set; }

        void Show();
    }

    /// <summary>文档类型的显示名称和图标。</summary>
    public interface IDocumentInfoProvider
    {
        string DisplayName { get; }

        Image LargeImage { get; }

        Image SmallImage { get; }
    }

    /// <summary>文档类型的服务提供者: 登记时连接, 导航到它的地址时执行。</summary>
    public interface IDocumentServiceProvider
    {
        string TypeKey { get; }

        object GetBusinessService(object pCustom);

        void Connect();

        bool Navigate(Uri pAddress);
    }

    /// <summary>新建和打开文档。</summary>
    public interface IDocumentChangeProvider
    {
        void Create(object pCustom);

        void Open(string pId);
    }

    /// <summary>文档类型的登记处。</summary>
    public interface IDocumentTypeService
    {
        void Register(IDocumentServiceProvider pProvider);

        T GetDefaultProvider<T>(string pTypeKey) where T : class;

        bool Navigate(string pTypeKey, string pAddress);
    }

    /// <summary>地址的查询参数。</summary>
    public class UriQueryCollection : NameValueCollection
    {
        public UriQueryCollection(Uri pAddress)
        {
            foreach (string vPair in pAddress.Query.TrimStart('?').Split(new char[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] vParts = vPair.Split(new char[] { '=' }, 2);
                Add(Uri.UnescapeDataString(vParts[0]), vParts.Length > 1 ? Uri.UnescapeDataString(vParts[1]) : string.Empty);
            }
        }
    }

    /// <summary>
    /// 文档服务提供者的基类: Browse 打开列表窗口, New 新建记录, Open 打开 id 指定的记录。
    /// </summary>
    public abstract class DocumentServiceProvider : IDocumentServiceProvider, IDocumentChangeProvider
    {
        public abstract string TypeKey { get; }

        public virtual string ModuleName
        {
            get { return string.Empty; }
        }

        public abstract object GetBusinessService(object pCustom);

        protected abstract IWindow CreateBrowseWindow();

        protected abstract DocumentWindow CreateDocumentWindow();

        public void Connect()
        {
            OnConnection();
        }

        protected virtual void OnConnection()
        {
        }

        public bool Navigate(Uri pAddress)
        {
            UriQueryCollection vQuery = new UriQueryCollection(pAddress);
            return Execute(pAddress, vQuery["action"], vQuery);
        }

        protected virtual bool Execute(Uri pAddress, string pAction, UriQueryCollection pQueryCollection)
        {
            switch (pAction)
            {
                case "Browse":
                    if (!ShellWindow.ActivateWindow(GetBrowseWindowName()))
                    {
                        ShellWindow.ShowWindow((Form)CreateBrowseWindow());
                    }
                    return true;
                case "New":
                    Create(null);
                    return true;
                case "Open":
                    Open(pQueryCollection["id"]);
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>显示 pType 类型的列表窗口, 已打开时移到前面。</summary>
        protected void SafeShowBrowseWindow(Type pType)
        {
            if (!ShellWindow.ActivateWindow(pType.Name))
            {
                Form vWindow = (Form)Activator.CreateInstance(pType);
                vWindow.Name = pType.Name;
                ShellWindow.ShowWindow(vWindow);
            }
        }

        protected string GetBrowseWindowName()
        {
            return TypeKey + "BrowseWindow";
        }

        public void Create(object pCustom)
        {
            CreateDocumentWindow().ShowRecord(GetBusinessService(pCustom), null);
        }

        public void Open(string pId)
        {
            CreateDocumentWindow().ShowRecord(GetBusinessService(null), pId);
        }
    }

    /// <summary>
    /// 虚拟文档的提供者: 借用基础类型 (BaseTypeKey) 的名称和图标, 只能新建。
    /// </summary>
    public abstract class VirtualProvider : IDocumentInfoProvider, IDocumentServiceProvider, IDocumentChangeProvider
    {
        public abstract string TypeKey { get; }

        public virtual string BaseTypeKey
        {
            get { return TypeKey; }
        }

        public abstract DocumentWindow CreateDocumentWindow();

        public abstract object GetBusinessService(object pCustom);

        private IDocumentInfoProvider BaseInfo
        {
            get { return Factory.GetService<IDocumentTypeService>().GetDefaultProvider<IDocumentInfoProvider>(BaseTypeKey); }
        }

        public string DisplayName
        {
            get { return BaseInfo.DisplayName; }
        }

        public Image LargeImage
        {
            get { return BaseInfo.LargeImage; }
        }

        public Image SmallImage
        {
            get { return BaseInfo.SmallImage; }
        }

        public void Connect()
        {
        }

        public bool Navigate(Uri pAddress)
        {
            Create(null);
            return true;
        }

        public void Create(object pCustom)
        {
            CreateDocumentWindow().ShowRecord(GetBusinessService(pCustom), null);
        }

        public void Open(string pId)
        {
            Create(null);
        }
    }
}

namespace Peltelor.Common.Services
{
    using Peltelor.Common.UI;

    /// <summary>
    /// 文档类型登记处: 以 TypeKey 保存提供者, 登记时连接它。
    /// </summary>
    public class DocumentTypeService : IDocumentTypeService
    {
        private readonly Dictionary<string, IDocumentServiceProvider> vProviders = new Dictionary<string, IDocumentServiceProvider>();

        public void Register(IDocumentServiceProvider pProvider)
        {
            vProviders[pProvider.TypeKey] = pProvider;
            pProvider.Connect();
        }

        public T GetDefaultProvider<T>(string pTypeKey) where T : class
        {
            IDocumentServiceProvider vProvider;
            return vProviders.TryGetValue(pTypeKey, out vProvider) ? vProvider as T : null;
        }

        /// <summary>把地址 (如 "TaxApplyData?action=Browse") 交给类型 pTypeKey 的提供者执行。</summary>
        public bool Navigate(string pTypeKey, string pAddress)
        {
            IDocumentServiceProvider vProvider = GetDefaultProvider<IDocumentServiceProvider>(pTypeKey);
            return vProvider != null && vProvider.Navigate(new Uri("peltelor://shell/" + pAddress));
        }
    }
}
