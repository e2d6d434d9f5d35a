/*
 * Copies an HTML table into a read-only grid: the constructor builds the form, then each tr with
 * td cells becomes one grid row holding the cells' text, with columns added as wider rows appear.
 */
using System.Linq;
using System.Windows.Forms;

namespace AucRecycleCyrivel
{
    /// <summary>
    /// 再出品前の確認画面
    /// OKで再出品、キャンセルでこの行を飛ばします
    /// </summary>
    public partial class frmOutputSubmit : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="heTable">確認ページの表</param>
        public frmOutputSubmit(HtmlElement heTable)
        {
            InitializeComponent();
            SetTable(heTable);
        }

        /// <summary>
        /// 表の行ごとに、セルを横に並べて表示
        /// </summary>
        /// <param name="heTable"></param>
        private void SetTable(HtmlElement heTable)
        {
            foreach (HtmlElement heRow in heTable.GetElementsByTagName("tr"))
            {
                HtmlElementCollection hcCells = heRow.GetElementsByTagName("td");
                if (hcCells.Count == 0) continue;
                // Columns only grow to match the widest row so far, and a narrower row fills just
                // its first cells; rows of 1 then 3 cells give 3 columns, with the first row's
                // last two empty.
                while (dgvCheck.ColumnCount < hcCells.Count)
                {
                    dgvCheck.Columns.Add("ColCell" + dgvCheck.ColumnCount, "");
                }
                dgvCheck.Rows.Add(hcCells.Cast<HtmlElement>().Select(heCell => heCell.InnerText).ToArray());
            }
        }
    }
}
