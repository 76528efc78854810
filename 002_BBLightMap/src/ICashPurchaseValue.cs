/*
 * Cash purchase record with a TID, billing product id and product id.
 */
using UnityEngine;

public interface ICashPurchaseValue : ISingleValue, IStoreValue {
	string TID { get; }
	string Bill_Product_ID { get; }
	uint ProductID { get; }
}
