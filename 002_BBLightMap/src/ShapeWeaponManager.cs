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
        GameObject weapon = ResourceMgr.instance.LoadToughenWeapon(weaponCode);

        // A null weapon leaves nothing shown; otherwise the local transform is reset so the weapon
        // sits at this object's origin.
        if (weapon != null) {
            weapon.transform.parent = transform;
            weapon.transform.localPosition = Vector3.zero;
            weapon.transform.localRotation = Quaternion.identity;
            weapon.transform.localScale = Vector3.one;
        }
    }


    private void OnDestroy() {
        Resources.UnloadUnusedAssets();
    }
}
