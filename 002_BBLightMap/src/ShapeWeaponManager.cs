using UnityEngine;
using System.Collections;

public class ShapeWeaponManager : MonoBehaviour {
    [SerializeField] private WeaponList[] shapeWeapon;

    /// <summary>
    /// Waits for StoreManager to exist, then shows the weapon of the selected shop product under
    /// this object.
    /// </summary>
    IEnumerator Start() {

        while (StoreManager.instance == null) {
            yield return null;
        }

        IProductValue product = StoreManager.instance.GetSingle("Pages.Shop.SelectProduct") as IProductValue;
        string weaponCode = BBDataTable.DataTablePublisher.Instance.GetProductCode(product.ProductIndex);
        GameObject prefab = ResourceMgr.instance.LoadToughenWeapon(weaponCode);

        // A null prefab leaves nothing shown; otherwise the local transform is reset so the weapon
        // sits at this object's origin.
        if (prefab != null) {
            prefab.transform.parent = transform;
            prefab.transform.localPosition = Vector3.zero;
            prefab.transform.localRotation = Quaternion.identity;
            prefab.transform.localScale = Vector3.one;
        }
    }


    private void OnDestroy() {
        Resources.UnloadUnusedAssets();
    }
}
