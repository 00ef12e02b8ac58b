using System.Linq;
using System.Windows.Forms;
using com.selrorex.external.library;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls.Forms;
using com.selrorex.VSAddIn.AssetUserAddIn.Dialogs;
using com.selrorex.VSAddIn.AssetUserAddIn.Views;
using Xunit;

namespace Tests.Assets
{
    // Job C2: a hit of a search from the Search menu, opened and then edited from its context menu.
    [Collection("AddIn")]
    public class SearchHitTests
    {
        readonly AddInFixture f;
        public SearchHitTests(AddInFixture f) { this.f = f; }

        [Fact]
        public void OpenAndEditAHit()
        {
            string urn = "urn:selrorex:asset:LIB-1:A-1002";
            f.Ui(() =>
            {
                // Registered before the host command runs, since the search dialog is modal.
                f.Answer<AssetSearchDialog>(d =>
                {
                    AddInFixture.Field<ComboBox>(d, "m_cmbText").Text = "gateway";
                    AddInFixture.Field<Button>(d, "m_btSearch").PerformClick();
                });
                f.Host.Run(261);
                SearchResultCtrl results = (SearchResultCtrl)f.Host.Package.Controller.Frames[new System.Guid(SearchResultCtrl.GUID)].WindowObject;
                SearchResultAssetPage page = AddInFixture.Field<Panel>(results, "panelMain").Controls.OfType<SearchResultAssetPage>().Single();
                ListViewItem hit = AddInFixture.Field<ListView>(page, "listAssetSearchRes").Items.Cast<ListViewItem>().Single(i => ((AssetQueryResultAsset)i.Tag).getURN() == urn);
                hit.Selected = true;
                // Opens the hit read-only first, then edits it from the same selection.
                page.listResult_OpenAsset(null, null);
                Assert.NotNull(f.Info.FindPage(urn, PageType.ASSET_PAGE));
                page.listResult_EditAsset(null, null);
                ITabPage editor = f.Info.FindPage("A-1002", PageType.ASSET_EDIT_PAGE);
                Assert.NotNull(editor);
                // Editing from a hit takes the server lock just as the Explorer does.
                Assert.Equal("alice", f.Server.Server.Store.Assets["A-1002"].lockedBy);
                // Releases the lock so A-1002 is free for the other tests.
                AddInFixture.Click(AddInFixture.Field<LLToolBarButton>(editor, "m_btUnlock"));
            });
        }
    }
}
