/*
 * Database context through which the program reads and writes its tables and views, one DbSet per
 * table or view, queried with LINQ and saved with SaveChanges. FrmMaintenance opens one per unit
 * of work inside a using block, so tracked changes and the connection last only until disposal.
 */
namespace MelteVo.Data
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public partial class MyEntity : DbContext
    {
        /// <summary>
        /// The connection string is looked up by the name MyEntity in the application
        /// configuration, and that entry must also supply the model mapping.
        /// </summary>
        public MyEntity()
            : base("name=MyEntity")
        {
        }
    
        /// <summary>
        /// Throwing here stops Entity Framework from building the model from code-first
        /// conventions, so the context works only with the mapping named in its connection string.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        public virtual DbSet<account> account { get; set; }
        public virtual DbSet<account_transaction> account_transaction { get; set; }
        public virtual DbSet<account_type> account_type { get; set; }
        public virtual DbSet<currency> currency { get; set; }
        public virtual DbSet<info> info { get; set; }
        public virtual DbSet<journal> journal { get; set; }
        public virtual DbSet<next> next { get; set; }
        public virtual DbSet<next_barcode> next_barcode { get; set; }
        public virtual DbSet<option> option { get; set; }
        public virtual DbSet<other> other { get; set; }
        public virtual DbSet<other_group> other_group { get; set; }
        public virtual DbSet<privilege> privilege { get; set; }
        public virtual DbSet<service> service { get; set; }
        public virtual DbSet<transaction_type> transaction_type { get; set; }
        public virtual DbSet<translation> translation { get; set; }
        public virtual DbSet<user> user { get; set; }
        public virtual DbSet<voucher> voucher { get; set; }
        public virtual DbSet<view_accounts> view_accounts { get; set; }
        public virtual DbSet<view_accounts_transactions> view_accounts_transactions { get; set; }
        public virtual DbSet<view_services> view_services { get; set; }
        public virtual DbSet<view_vouchers> view_vouchers { get; set; }
    }
}
