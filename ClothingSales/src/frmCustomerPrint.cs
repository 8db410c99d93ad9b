/*
 * Lets the user choose which columns of a copied grid get printed, and in what order. The
 * constructor copies the source grid into two places: its column names, headers and visibility go
 * into the columnCells array, and its cell values go into CacheDataTable. After that, every button
 * handler edits only columnCells and then calls BindColumnList and Bind_GridView, which rebuild
 * the two lists and the preview grid from it. Array order is the column order, and Isshow decides
 * which list a column sits in. bt_End_Click passes the preview grid and the names of the shown
 * columns to DataGridPrinter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Data;
namespace ClothingSales
{
    /// <summary>
    /// 此窗体用于自定义打印窗体
    /// </summary>
    public partial class frmCustomerPrint : Office2007Form
    {
        /// <summary>
        /// Shared model for all handlers: position in the array is the column order, and Isshow
        /// splits the columns between listNew (shown) and listOld (hidden).
        /// </summary>
        private ColumnCell[] columnCells;
        //在这里构造数据集放置gridview的模型数据
        private DataTable CacheDataTable = new DataTable();
        public frmCustomerPrint()
        {
            InitializeComponent();
        }

        public frmCustomerPrint( DevComponents.DotNetBar.Controls.DataGridViewX tempgridView )
        {
            InitializeComponent();
            if ( tempgridView.Columns.Count > 0 )
            {
                // One ColumnCell per source column, in the source order; columns hidden in the
                // source start out in listOld.
                columnCells = new ColumnCell[tempgridView.Columns.Count];
                for ( int i = 0; i < tempgridView.Columns.Count; i++ )
                {
                    columnCells[i] = new ColumnCell();
                    columnCells[i].Headtext = tempgridView.Columns[i].HeaderText;
                    columnCells[i].ColumnName = tempgridView.Columns[i].Name;
                    columnCells[i].Isshow = tempgridView.Columns[i].Visible;

                    // The cache is keyed by grid column Name rather than header text. DataTable
                    // rejects a duplicate column name, so the source grid's column Names must be
                    // unique.
                    CacheDataTable.Columns.Add( columnCells[i].ColumnName );
                }

                // Values are copied by column name, so later reordering of columnCells never
                // disturbs the cached data.
                for ( int i = 0; i < tempgridView.Rows.Count; i++ )
                {
                    DataRow dr = CacheDataTable.NewRow();

                    for ( int j = 0; j < columnCells.Length; j++ )
                    {
                        dr[columnCells[j].ColumnName] = tempgridView.Rows[i].Cells[columnCells[j].ColumnName].Value;
                    }

                    CacheDataTable.Rows.Add( dr );
                }

                // Fills the preview here; the Load handler fills the two lists and rebuilds the
                // grid again.
                Bind_GridView( CacheDataTable, columnCells );
            }
        }

        private void bt_Add_Click( object sender, EventArgs e )
        {
            // MultiSelect is false on both lists, so only the first selected item is used.
            if ( listOld.SelectedItems.Count > 0 )
            {
                string selectName = listOld.SelectedItems[0].Name;

                // Only the flag changes and the array slot stays put, so a re-added column returns
                // to its earlier place among the shown columns.
                for ( int i = 0; i < columnCells.Length; i++ )
                {
                    if ( selectName == columnCells[i].ColumnName )
                    {
                        columnCells[i].Isshow = true;
                        break;
                    }
                }

                // Both rebuilds run so the lists and the preview stay in step; rebuilding the
                // lists clears their selection.
                BindColumnList( columnCells );
                Bind_GridView( CacheDataTable, columnCells );
            }
        }

        private void bt_Delet_Click( object sender, EventArgs e )
        {
            if ( listNew.SelectedItems.Count > 0 )
            {
                string selectName = listNew.SelectedItems[0].Name;

                for ( int i = 0; i < columnCells.Length; i++ )
                {
                    if ( selectName == columnCells[i].ColumnName )
                    {
                        columnCells[i].Isshow = false;
                        break;
                    }
                }

                BindColumnList( columnCells );
                Bind_GridView( CacheDataTable, columnCells );
            }
        }

        private void bt_MoveUp_Click( object sender, EventArgs e )
        {
            if ( listNew.SelectedItems.Count > 0 )
            {
                // This index is a position within listNew, counted among shown columns only, not
                // an index into columnCells.
                int index = listNew.SelectedItems[0].Index;
                if ( index != 0 )
                {
                    // The neighbours are looked up by name because hidden columns can sit between
                    // them in the array. With [A, h, B], where h is hidden, listNew shows A, B;
                    // moving B up swaps array slots 0 and 2, giving [B, h, A].
                    string First = listNew.Items[index - 1].Name;
                    string Second = listNew.Items[index].Name;

                    int Firstindex = 0;
                    int Secondindex = 0;
                    for ( int i = 0; i < columnCells.Length; i++ )
                    {
                        if ( First == columnCells[i].ColumnName )
                        {
                            Firstindex = i;
                            break;
                        }
                    }

                    for ( int i = 0; i < columnCells.Length; i++ )
                    {
                        if ( Second == columnCells[i].ColumnName )
                        {
                            Secondindex = i;
                            break;
                        }
                    }

                    ColumnCell Cache = columnCells[Firstindex];
                    columnCells[Firstindex] = columnCells[Secondindex];
                    columnCells[Secondindex] = Cache;
                }

                // Runs even when the top item was chosen, and then nothing is reselected.
                BindColumnList( columnCells );
                Bind_GridView( CacheDataTable, columnCells );
                if ( index != 0 )
                {
                    //此方法用于让指定的ListView选中
                    listNew.Focus();
                    // Rebuilding cleared the selection; reselecting the moved column's new slot
                    // lets repeated clicks keep moving it.
                    listNew.Items[index - 1].Selected = true;
                }
            }
        }

        private void bt_MoveDown_Click( object sender, EventArgs e )
        {
            if ( listNew.SelectedItems.Count > 0 )
            {
                int index = listNew.SelectedItems[0].Index;
                // The last shown column cannot move down, so the swap is skipped.
                if ( index != listNew.Items.Count - 1 )
                {
                    string First = listNew.Items[index].Name;
                    string Second = listNew.Items[index + 1].Name;

                    int Firstindex = 0;
                    int Secondindex = 0;
                    for ( int i = 0; i < columnCells.Length; i++ )
                    {
                        if ( First == columnCells[i].ColumnName )
                        {
                            Firstindex = i;
                            break;
                        }
                    }

                    for ( int i = 0; i < columnCells.Length; i++ )
                    {
                        if ( Second == columnCells[i].ColumnName )
                        {
                            Secondindex = i;
                            break;
                        }
                    }

                    ColumnCell Cache = columnCells[Firstindex];
                    columnCells[Firstindex] = columnCells[Secondindex];
                    columnCells[Secondindex] = Cache;
                }

                BindColumnList( columnCells );
                Bind_GridView( CacheDataTable, columnCells );
                if ( index != listNew.Items.Count - 1 )
                {
                    listNew.Focus();
                    // Reselects the moved column at its new position, one step lower.
                    listNew.Items[index + 1].Selected = true;
                }
            }
        }

        private void bt_End_Click( object sender, EventArgs e )
        {
            // Names are collected in array order, so the printout follows the order the user
            // arranged in listNew.
            List<string> tempstring = new List<string>();

            foreach ( ColumnCell cells in columnCells )
            {
                if ( cells.Isshow )
                {
                    tempstring.Add( cells.ColumnName );
                }
            }
            // The grid passed here was built in columnCells order, and it still holds the hidden
            // columns as invisible ones.
            DataGridPrinter.Print_DataGridView( gridview, tempstring );
        }
        //注意，这里是页面加载的事件
        private void frmCustomerPrint_Load( object sender, EventArgs e )
        {
             // First filling of both lists; the grid rebuild repeats the one done in the
             // constructor.
             this.BindColumnList( columnCells );
             this.Bind_GridView( CacheDataTable, columnCells );
        }
        //加载数据列的方法,有点像MVC模型的控制层
        private void BindColumnList( ColumnCell[] _tempList )
        {
            // Both lists are rebuilt from scratch each time, so their item order always matches
            // the array.
            listNew.Items.Clear();
            listOld.Items.Clear();

            foreach ( ColumnCell tempItem in _tempList )
            {
                ListViewItem listViewItem = new ListViewItem();
                listViewItem.Name = tempItem.ColumnName;
                listViewItem.Text = tempItem.Headtext;
                if ( tempItem.Isshow )
                {
                    listNew.Items.Add( listViewItem );
                }
                else
                {
                    listOld.Items.Add( listViewItem );
                }
            }
        }

        //动态加载datagrid，有点像MVC模型的视图层
        private void Bind_GridView( DataTable tempDT, ColumnCell[] _tempCC )
        {
            // Rows are cleared before columns, and the whole grid is rebuilt on every change.
            gridview.Rows.Clear();
            gridview.Columns.Clear();
            //添加动态列
            for ( int i = 0; i < _tempCC.Length; i++ )
            {
                // Hidden columns are still added, only made invisible, so each row array lines up
                // index for index with every column.
                gridview.Columns.Add( _tempCC[i].ColumnName, _tempCC[i].Headtext );
                gridview.Columns[_tempCC[i].ColumnName].Visible = _tempCC[i].Isshow;
            }
            //添加动态行
            foreach ( DataRow dr in tempDT.Rows )
            {
                object[] Row = new object[_tempCC.Length];
                for ( int i = 0; i < Row.Length; i++ )
                {
                    // Values are read by name from the cache, so the array's current order decides
                    // where each value lands in the row.
                    Row[i] = dr[_tempCC[i].ColumnName];
                }
                gridview.Rows.Add( Row );
            }
        }
    }
    /// <summary>
    /// 列设置模型对象
    /// </summary>
    public class ColumnCell
    {
        private string name;
        private string headtext;
        private bool isshow;

        public ColumnCell()
        {

        }

        public string ColumnName
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        public string Headtext
        {
            get
            {
                return headtext;
            }
            set
            {
                headtext = value;
            }
        }

        /// <summary>
        /// Decides which list the column appears in, whether it is visible in the preview, and
        /// whether its name is sent for printing.
        /// </summary>
        public bool Isshow
        {
            get
            {
                return isshow;
            }
            set
            {
                isshow = value;
            }
        }
    }
}
