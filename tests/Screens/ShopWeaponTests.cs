/*
 * Two tests check that a weapon preview component loads the toughen model of the shop's selected
 * weapon product as its own child. The second test first removes StoreManager.instance to show
 * that the preview adds nothing until the store is back.
 */
using System;
using System.IO;
using Tests.Start;
using UnityEngine;
using Xunit;

namespace Tests.Screens
{
    /// <summary>
    /// The toughen-weapon preview of the shop's selected weapon product.
    /// </summary>
    public class ShopWeaponTests
    {
        [Fact]
        public void J25_the_preview_waits_for_the_store_and_loads_the_selected_products_toughen_weapon_under_itself()
        {
            using (var scene = new StartScene(StartScene.ExampleWorld))
            {
                Assert.True(scene.LogIn("hero"));
                Program.Run("call Publishers/Shop UIShopPublisher SetSelectProduct @Store/Pages/Shop/Weapon/0#ProductValue");
                var preview = new GameObject("Toughen").AddComponent<ToughenWeaponLoader>();
                // The parent is scaled by 2, so a child localScale of one shows that the loaded
                // model keeps unit scale under it.
                preview.transform.localScale = new Vector3(2, 2, 2);
                Host.Step(1f / 30f);

                Transform weapon = preview.transform.Find("W_Sword02_Toughen(Clone)");
                Assert.Equal(Vector3.one, weapon.localScale);
                Assert.Equal(Vector3.zero, weapon.localPosition);
                Assert.Empty(Host.Exceptions);
            }
        }

        [Fact]
        public void The_shape_preview_waits_while_there_is_no_store()
        {
            using (var scene = new StartScene(StartScene.ExampleWorld))
            {
                Assert.True(scene.LogIn("hero"));
                StoreManager store = StoreManager.instance;
                // The instance is restored before the selection, because other code in the scene
                // reads it too.
                StoreManager.instance = null;
                var preview = new GameObject("Shape").AddComponent<ShapeWeaponManager>();
                Host.Run(0.2f, 1f / 30f);
                Assert.Equal(0, preview.transform.childCount);

                StoreManager.instance = store;
                Program.Run("call Publishers/Shop UIShopPublisher SetSelectProduct @Store/Pages/Shop/Weapon/0#ProductValue");
                Host.Step(1f / 30f);
                Assert.NotNull(preview.transform.Find("W_Sword02_Toughen(Clone)"));
            }
        }
    }
}
