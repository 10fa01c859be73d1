/*
 * Fills a Telerik grid with 150 generated rows and keeps only one group open at a time. The
 * handlers are wired in OnInit. The first load binds the grid, then collapses every group header.
 * An ExpandCollapse command collapses all groups, expands the clicked one, switches paging on and
 * rebinds.
 */
using System;
using System.Data;
using Telerik.Web.UI;

public partial class Default : System.Web.UI.Page
{
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);

        RadGrid1.NeedDataSource += new GridNeedDataSourceEventHandler(RadGrid1_NeedDataSource);
        RadGrid1.ItemCommand += new GridCommandEventHandler(RadGrid1_ItemCommand);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.Page.IsPostBack)
        {
            RadGrid1.Rebind();
            // This runs after Rebind so that the group header items exist.
            CollapseAll();
        }
    }

    void CollapseAll()
    {
        foreach (GridItem item in RadGrid1.MasterTableView.Controls[0].Controls)
        {
            if (item is GridGroupHeaderItem)
            {
                item.Expanded = false;
            }
        }

    }

    private void RadGrid1_ItemCommand(object source, GridCommandEventArgs e)
    {
        if (e.CommandName == "ExpandCollapse")
        {
            GridGroupHeaderItem currentGroupHeaderItem = (GridGroupHeaderItem)e.Item;
            // Cancelling skips the grid's built-in toggle, so this handler alone sets the expanded
            // state.
            e.Canceled = true;
            CollapseAll();
            if (!currentGroupHeaderItem.Expanded)
            {
                currentGroupHeaderItem.Expanded = true;
            }
            // Paging is turned on once, at 15 rows per page.
            if (!RadGrid1.AllowPaging)
            {
                RadGrid1.AllowPaging = true;
                RadGrid1.PageSize = 15;
            }
            RadGrid1.Rebind();
        }
    }

    private void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        DataTable DT = new DataTable();
        DT.Columns.Add("ID");
        DT.Columns.Add("Item");
        DT.Columns.Add("Date", typeof(System.DateTime));
        int dayInc = 0;
        // dayInc rises at i = 0, 30, 60, 90 and 120, so each of five dates, today+1 through
        // today+5, gets 30 rows.
        for (int i = 0; i < 150; i++)
        {
            if (i % 30 == 0)
            {
                dayInc++;
            }
            DT.Rows.Add(i, "Item" + i.ToString(), DateTime.Today.AddDays(dayInc));
        }
        RadGrid1.DataSource = DT;
    }
}
