/*
 * Mutable row and column index pair; both start at 0, so a new Cell means the top-left position.
 */
namespace Pub_Class
{
    //表格单元格位置
    public class Cell
    {
        public int Row;
        public int Col;
    }
}
