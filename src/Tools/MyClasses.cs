/*
 * Holds a nested data class with public settable properties and no logic. Its empty constructor
 * leaves strings null, Active zero and LastUsed at DateTime.MinValue.
 */
using System;
namespace MelteVo.Tools
{
    public class MyClasses
    {
        public class FireBaseSharpClass
        {
            public FireBaseSharpClass()
            {

            }
            public string ActivationKey { get; set; }
            /// <summary>
            /// An int rather than a bool, so it accepts any integer value.
            /// </summary>
            public int Active { get; set; }
            public string Address { get; set; }
            public string Company { get; set; }
            public string Email { get; set; }
            public string Fax { get; set; }
            public DateTime LastUsed { get; set; }
            public string Mobile { get; set; }
            public string Notes { get; set; }
            public string Phone { get; set; }
            public string Website { get; set; }
            public string SerialKey { get; set; }
            public string Version { get; set; }
        }
    }
}
