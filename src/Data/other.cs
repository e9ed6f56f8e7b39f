/*
 * Named record with notes and an IP string; CID is nullable, so a row can belong to no
 * other_group.
 */
namespace MelteVo.Data
{
    using System;
    
    public partial class other
    {
        public int ID { get; set; }
        public Nullable<int> CID { get; set; }
        public string Name { get; set; }
        public string Notes { get; set; }
        public string IP { get; set; }
    
        public virtual other_group other_group { get; set; }
    }
}
