/*
 * Event data for choosing an account: the account's id and name, plus a Success flag.
 */
using System;
using MelteVo.Data;

namespace MelteVo.Tools
{
    public class MyEvents
    {
        public class ChooseAccountsEventArgs : EventArgs
        {
            public int Aid { get; set; }
            public string Name { get; set; }
            public bool Success { get; set; }
        }
    }
}
