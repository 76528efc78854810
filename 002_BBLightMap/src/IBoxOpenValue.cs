public interface IBoxOpenValue : ISingleValue, IStoreValue {
    /// <summary>
    /// Give the box's product index here; a gift box slot number is the wrong value.
    /// </summary>
    uint BoxProdutIndex { get; }    // 상자 인덱스(슬롯 인덱스 아님)
}
