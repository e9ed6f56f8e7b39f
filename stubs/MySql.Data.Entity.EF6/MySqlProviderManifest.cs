// Stand-in for MySql.Data.Entity.EF6: the provider manifest, i.e. the store types the program's model uses
// (MySqlProviderManifest.xml) and the Entity Framework types they read as. No store schema description.
using System;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Metadata.Edm;
using System.Xml;

namespace MySql.Data.MySqlClient
{
    internal sealed class MySqlProviderManifest : DbXmlEnabledProviderManifest
    {
        public MySqlProviderManifest()
            : base(XmlReader.Create(typeof(MySqlProviderManifest).Assembly.GetManifestResourceStream("MySqlProviderManifest.xml")))
        {
        }

        protected override XmlReader GetDbInformation(string informationType)
        {
            // Throws for every information type, where the MySql.Data manifest supplies its store
            // schema description and mapping.
            throw new NotSupportedException("The MySql.Data.Entity.EF6 stand-in has no " + informationType + ".");
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            var kind = ((PrimitiveType) storeType.EdmType).PrimitiveTypeKind;
            var edm = PrimitiveType.GetEdmPrimitiveType(kind);
            Facet facet;
            var maxLength = storeType.Facets.TryGetValue("MaxLength", false, out facet) && facet.Value is int ? (int?) facet.Value : null;
            switch (kind)
            {
                case PrimitiveTypeKind.String:
                    return maxLength.HasValue
                        ? TypeUsage.CreateStringTypeUsage(edm, true, false, maxLength.Value)
                        : TypeUsage.CreateStringTypeUsage(edm, true, false);
                case PrimitiveTypeKind.Binary:
                    return maxLength.HasValue
                        ? TypeUsage.CreateBinaryTypeUsage(edm, false, maxLength.Value)
                        : TypeUsage.CreateBinaryTypeUsage(edm, false);
                case PrimitiveTypeKind.DateTime:
                    return TypeUsage.CreateDateTimeTypeUsage(edm, null);
                default:
                    return TypeUsage.CreateDefaultTypeUsage(edm);
            }
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            // Throws for every type, where the MySql.Data manifest maps each model type to a MySQL
            // store type.
            throw new NotSupportedException("The MySql.Data.Entity.EF6 stand-in maps no model types to store types.");
        }
    }
}
