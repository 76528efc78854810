/*
 * Activates the weapon object at index cnt; others keep their state.
 */
using UnityEngine;

public class WeaponList : MonoBehaviour {
    [SerializeField] private GameObject[] weaponList;

    public void SetWeaponList(int cnt) {
        weaponList[cnt].SetActive(true);
    }
}
