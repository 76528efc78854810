/*
 * Shows the weapon of the selected shop product under this object. Start waits until the store
 * exists, maps the stored product index to a code, loads that weapon and resets its local
 * transform. On destruction, unused assets are unloaded.
 */
using System.Collections;
using UnityEngine;

public class ToughenWeaponLoader : MonoBehaviour
{
    // Use this for initialization
    private IEnumerator Start()
    {
        // Start runs as a coroutine and checks once per frame until the store singleton exists.
        while (StoreManager.instance == null)
        {
            yield return null;
        }

        IProductValue product = StoreManager.instance.GetSingle("Pages.Shop.SelectProduct") as IProductValue;
        string weaponCode = BBDataTable.DataTablePublisher.Instance.GetProductCode(product.ProductIndex);

        GameObject weapon = ResourceMgr.instance.LoadToughenWeapon(weaponCode);
        // A null result leaves this object without a weapon.
        if (weapon != null)
        {
            // Parented here and reset to the local origin, with identity rotation and unit scale.
            weapon.transform.parent = transform;
            weapon.transform.localPosition = new Vector3(0, 0, 0);
            weapon.transform.localRotation = Quaternion.identity;
            weapon.transform.localScale = new Vector3(1, 1, 1);
        }
    }

    private void OnDestroy()
    {
        Resources.UnloadUnusedAssets();
    }
}
