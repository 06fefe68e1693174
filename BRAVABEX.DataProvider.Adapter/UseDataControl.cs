using BRAVABEX.Common;
using BRAVABEX.DataProvider;
using BRAVABEX.DataProvider.Adapter;
using System.Web;

namespace BRAVABEX.DataProvider.Adapter
{
    /// <summary>
    /// 使用数据控件的回调函数
    /// </summary>
    /// <remarks>2016.12.28 增加</remarks>
    public delegate void UseDataControl(IDataControl dataControl);
}
