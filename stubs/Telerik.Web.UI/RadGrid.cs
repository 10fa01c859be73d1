// Stand-in for Telerik.Web.UI: the grid members that Default.aspx uses.
using System;
using System.Data;
using System.Linq;
using System.Web.UI;

namespace Telerik.Web.UI
{
    public delegate void GridNeedDataSourceEventHandler(object source, GridNeedDataSourceEventArgs e);

    public delegate void GridCommandEventHandler(object source, GridCommandEventArgs e);

    public class GridNeedDataSourceEventArgs : EventArgs
    {
    }

    public class GridCommandEventArgs : EventArgs
    {
        public string CommandName;
        public GridItem Item;
        public bool Canceled;
    }

    public class RadStyleSheetManager : Control
    {
    }

    public class RadScriptManager : Control
    {
    }

    public class RadAjaxManager : Control
    {
    }

    public class GridItem : Control
    {
        internal StateBag State;

        public bool Expanded { get { return (bool?)State[ID] ?? true; } set { State[ID] = value; } }
    }

    public class GridGroupHeaderItem : GridItem
    {
        internal object Value;
        internal DataRow[] Rows;
    }

    public class RadGrid : Control, IPostBackEventHandler
    {
        public event GridNeedDataSourceEventHandler NeedDataSource;
        public event GridCommandEventHandler ItemCommand;
        public object DataSource;
        public string GroupByField;
        public readonly Control MasterTableView = new Control();

        public bool AllowPaging { get { return (bool?)ViewState["AllowPaging"] ?? false; } set { ViewState["AllowPaging"] = value; } }
        public int PageSize { get { return (int?)ViewState["PageSize"] ?? 10; } set { ViewState["PageSize"] = value; } }

        public void Rebind()
        {
            // This stub raises NeedDataSource without a null check, so a grid with no handler
            // throws NullReferenceException here, and it casts DataSource to DataTable, whereas
            // Telerik's RadGrid also binds other sources such as lists and DataSets. It groups
            // only by the single GroupByField instead of Telerik's GroupByExpressions.
            NeedDataSource(this, new GridNeedDataSourceEventArgs());
            Control headers = new Control();
            MasterTableView.Controls.Clear();
            MasterTableView.Controls.Add(headers);
            foreach (var rows in ((DataTable)DataSource).Rows.Cast<DataRow>().GroupBy(row => row[GroupByField]))
            {
                headers.Controls.Add(new GridGroupHeaderItem { ID = headers.Controls.Count.ToString(), State = ViewState, Value = rows.Key, Rows = rows.ToArray() });
            }
        }

        public void RaisePostBackEvent(string argument)
        {
            Rebind();
            GridCommandEventArgs e = new GridCommandEventArgs { CommandName = "ExpandCollapse", Item = (GridItem)MasterTableView.Controls[0].Controls[int.Parse(argument)] };
            ItemCommand(this, e);
            if (!e.Canceled)
            {
                e.Item.Expanded = !e.Item.Expanded;
            }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            int shown = 0;
            writer.Write("<table>");
            foreach (GridGroupHeaderItem header in MasterTableView.Controls[0].Controls)
            {
                writer.Write("<tr><td><a href=\"{0}\">{1}</a> {2}</td></tr>", Page.ClientScript.GetPostBackClientHyperlink(this, header.ID), header.Expanded ? "-" : "+", header.Value);
                foreach (DataRow row in header.Rows)
                {
                    if (header.Expanded && (!AllowPaging || shown++ < PageSize))
                    {
                        writer.Write("<tr><td>" + string.Join("</td><td>", row.ItemArray) + "</td></tr>");
                    }
                }
            }
            writer.Write("</table>");
        }
    }
}
