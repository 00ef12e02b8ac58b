using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using com.selrorex.external.library;
using com.selrorex.logidex.plugins.core;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls.Forms;
using com.selrorex.VSAddIn.AssetUserAddIn.Views;
using Xunit;

namespace Tests.Assets
{
    // Jobs E4 (a function link of the model page dropped on the editor's Mapping page, saved) and C4 (the model page's
    // "find assets" for that function finds the asset).
    [Collection("AddIn")]
    public class MappingSearchTests
    {
        readonly AddInFixture f;
        public MappingSearchTests(AddInFixture f) { this.f = f; }

        /// <summary>
        /// There is no real drag, so the protected OnDragEnter and OnDragDrop handlers are called
        /// through reflection.
        /// </summary>
        static void Raise(Control c, string handler, DragEventArgs e) { typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { e }); }

        [Fact]
        public void MappingSavedInTheEditorIsFoundByFindAssets()
        {
            f.Ui(() =>
            {
                f.Select(n => n.Tag is ReferenceModelItem);
                f.Explorer.LibraryTreeCtrl_launchDRM(null, null);
                // The model page's browser inside the GRM view frame.
                AxSHDocVw.AxWebBrowser browser = AddInFixture.Descendants((Control)f.Host.Package.Controller.Frames[new Guid(GRMViewCtrl.GUID)].WindowObject).OfType<AxSHDocVw.AxWebBrowser>().First();
                // Each item's text is split on angle brackets and element 1 is kept: the text
                // between the first '<' and '>'. For example, "a<x>b" gives "x".
                string[] links = browser.Controls.OfType<ListBox>().First().Items.Cast<object>().Select(i => i.ToString().Split('<', '>')[1]).ToArray();

                f.Select(n => n.Tag is CatalogAssetWrapper && ((CatalogAssetWrapper)n.Tag).getId() == "A-1001");
                f.Explorer.LibraryTreeCtrl_EditAsset(null, null);
                AssetPropertiesEditor editor = (AssetPropertiesEditor)f.Info.FindPage("A-1001", PageType.ASSET_EDIT_PAGE);
                PropertyGrid grid = AddInFixture.Field<PropertyGrid>(AddInFixture.Field<object>(AddInFixture.Field<object>(editor, "m_AE_MappingPage"), "m_MappingEditor"), "m_propertyGrid");
                // The function link for refund. The URL is also offered as Text below.
                DataObject link = new DataObject("UniformResourceLocator", links.Single(l => l.Contains("AddICFToTCS") && l.EndsWith("fn=refund")));
                link.SetData("Text", link.GetData("UniformResourceLocator"));
                DragEventArgs drop = new DragEventArgs(link, 0, 0, 0, DragDropEffects.Copy | DragDropEffects.Link, DragDropEffects.None);
                Raise(grid, "OnDragEnter", drop);
                // DragEnter must accept the link as a copy, or the drop that follows would not
                // count.
                Assert.Equal(DragDropEffects.Copy, drop.Effect);
                Raise(grid, "OnDragDrop", drop);
                AddInFixture.Click(AddInFixture.Field<LLToolBarButton>(editor, "m_btSave"));
                // Unlocking after the save frees A-1001 for the other tests.
                AddInFixture.Click(AddInFixture.Field<LLToolBarButton>(editor, "m_btUnlock"));

                // The search link for the same function, navigated as if clicked.
                object url = links.Single(l => l.Contains("b_asset_search_ic") && l.EndsWith("f0=refund")), none = null;
                browser.Navigate2(ref url, ref none, ref none, ref none, ref none);
                SearchAssetByICResultPage page = null;
                // The result page appears asynchronously in the search results frame.
                f.WaitFor(() => (page = AddInFixture.Field<Panel>((Control)f.Host.Package.Controller.Frames[new Guid(SearchResultCtrl.GUID)].WindowObject, "panelMain").Controls.OfType<SearchAssetByICResultPage>().SingleOrDefault()) != null);
                // Exactly one hit, the edited asset.
                Assert.Equal(new[] { "urn:selrorex:asset:LIB-1:A-1001" }, AddInFixture.Field<ListView>(page, "listAssetSearchRes").Items.Cast<ListViewItem>().Select(i => ((AssetQueryResultAsset)i.Tag).getURN()));
            });
        }
    }
}
