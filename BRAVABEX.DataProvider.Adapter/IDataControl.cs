namespace BRAVABEX.Common
{
    /// <summary>
    /// A data control, which the library's caller hands in to a UseDataControl callback.
    /// </summary>
    public interface IDataControl
    {
    }
}
