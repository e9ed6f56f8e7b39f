// Stand-in for InteractivePreGeneratedViews: keeps Entity Framework's generated mapping views in an XML file
// and reuses them on the next start while the mapping is unchanged (EF6's DbMappingViewCacheFactory does the
// lookup, StorageMappingItemCollection.GenerateViews the generation).
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Core;
using System.Data.Entity.Core.Mapping;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Infrastructure.MappingViews;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace InteractivePreGeneratedViews
{
    public static class InteractiveViews
    {
        /// <summary>Makes the context's mapping take its views from the factory; call before the first query.</summary>
        public static void SetViewCacheFactory(this DbContext context, DbMappingViewCacheFactory viewCacheFactory)
        {
            var workspace = ((IObjectContextAdapter) context).ObjectContext.MetadataWorkspace;
            var mapping = (StorageMappingItemCollection) workspace.GetItemCollection(DataSpace.CSSpace);
            var file = viewCacheFactory as FileViewCacheFactory;
            if (file != null)
                file.Mapping = mapping;
            mapping.MappingViewCacheFactory = viewCacheFactory;
        }
    }

    public class FileViewCacheFactory : DbMappingViewCacheFactory
    {
        private readonly string path;
        internal StorageMappingItemCollection Mapping;

        public FileViewCacheFactory(string path)
        {
            this.path = path;
        }

        public override DbMappingViewCache Create(string conceptualModelContainerName, string storeModelContainerName)
        {
            var hash = Mapping.ComputeMappingHashValue(conceptualModelContainerName, storeModelContainerName);
            var views = Load(hash);
            if (views == null)
            {
                var errors = new List<EdmSchemaError>();
                views = Mapping.GenerateViews(conceptualModelContainerName, storeModelContainerName, errors)
                    .ToDictionary(v => Name(v.Key), v => v.Value.EntitySql);
                if (errors.Any(e => e.Severity == EdmSchemaErrorSeverity.Error))
                    throw new MappingException(string.Join("\n", errors.Select(e => e.Message)));
                try
                {
                    new XDocument(new XElement("views", new XAttribute("hash", hash),
                        views.Select(v => new XElement("view", new XAttribute("extent", v.Key), v.Value)))).Save(path);
                }
                catch (IOException)
                {
                    // A file that cannot be written only means the views are generated again next time.
                }
            }
            return new FileViewCache(hash, views);
        }

        /// <summary>The views of the file, or null when it is missing, unreadable or made for another mapping.</summary>
        private Dictionary<string, string> Load(string hash)
        {
            try
            {
                var root = XDocument.Load(path).Root;
                if ((string) root.Attribute("hash") != hash)
                    return null;
                return root.Elements("view").ToDictionary(v => (string) v.Attribute("extent"), v => v.Value);
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        internal static string Name(EntitySetBase extent)
        {
            return extent.EntityContainer.Name + "." + extent.Name;
        }
    }

    internal sealed class FileViewCache : DbMappingViewCache
    {
        private readonly string hash;
        private readonly Dictionary<string, string> views;

        public FileViewCache(string hash, Dictionary<string, string> views)
        {
            this.hash = hash;
            this.views = views;
        }

        public override string MappingHashValue => hash;

        public override DbMappingView GetView(EntitySetBase extent)
        {
            string sql;
            return views.TryGetValue(FileViewCacheFactory.Name(extent), out sql) ? new DbMappingView(sql) : null;
        }
    }
}
