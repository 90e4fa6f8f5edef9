// Stand-in for Microsoft.Practices.Unity.Configuration.UnityConfigurationSection (not served): reads the
// <unity> section's <container name="..."> <register type="..." mapTo="..." name="..."/> entries and
// registers them in the given container (Unity 5.11.10). Types are assembly-qualified names.
using System;
using System.Configuration;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace Microsoft.Practices.Unity.Configuration
{
    public class UnityConfigurationSection : ConfigurationSection
    {
        private XElement seccion;

        protected override void DeserializeSection(XmlReader reader)
        {
            seccion = XElement.Load(reader);
        }

        public IUnityContainer Configure(IUnityContainer container, string configuredContainerName)
        {
            XElement contenedor = seccion.Elements().FirstOrDefault(e => e.Name.LocalName == "container"
                && (string)e.Attribute("name") == configuredContainerName);
            if (contenedor == null)
            {
                throw new ConfigurationErrorsException("The unity section has no container named '" + configuredContainerName + "'.");
            }
            foreach (XElement registro in contenedor.Elements().Where(e => e.Name.LocalName == "register"))
            {
                Type tipo = Type.GetType((string)registro.Attribute("type"), true);
                string mapTo = (string)registro.Attribute("mapTo");
                // Only the type, mapTo and name attributes of each register entry are read; child
                // elements such as lifetime or constructor are ignored here, which Unity's own
                // configuration section would apply.
                container.RegisterType(tipo, mapTo == null ? tipo : Type.GetType(mapTo, true), (string)registro.Attribute("name"), null);
            }
            return container;
        }
    }
}
