/*
 * Checks that hiding a new-info mark of type Gold resets the account's GainGold_ to zero and
 * leaves GainExp_ untouched. The store, the account under its Owner path and the relay component
 * are all created before the mark.
 */
using System;
using Tests.InputHud;
using UnityEngine;
using Xunit;

namespace Tests.Infra
{
    public class NewInfoTests : IDisposable
    {
        public NewInfoTests() { Host.Reset(); }
        public void Dispose() { Host.Reset(); }

        [Fact]
        public void Closing_a_new_info_mark_clears_what_the_account_gained_of_its_kind_only()
        {
            new GameObject("Store").AddComponent<StoreManager>();
            var account = Rig.Add<AccountValue>("Store/_General/Owner/Account");
            account.GainGold_ = 30;
            account.GainExp_ = 5;
            new GameObject("Relay").AddComponent<M3_InteralPacketProvider>();
            var mark = new GameObject("GoldMark");
            Rig.Add<InitNewInfoValueSender>(mark, "type", NewInfoType.Gold);
            Host.Step(0.02f);

            // The clear is triggered by deactivating the mark; nothing is clicked.
            mark.SetActive(false);
            Assert.Equal(0u, account.GainGold_);
            Assert.Equal(5u, account.GainExp_);
            Assert.Empty(Host.Exceptions);
        }
    }
}
