// Stand-in for the host's common tool library, which can't be had here: the parameter base class,
// its XML user configuration files and the connection methods.
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;

namespace LANNOLOR.Welrilio.Tools.ToolCommon
{
    public class Parameters
    {
        /// <summary>
        /// Set once the values come from a user configuration file.
        /// </summary>
        public bool isLoadUserConfig;
    }

    /// <summary>
    /// The values of ConnectionParameters.ConnectionType.
    /// </summary>
    public static class ConnectionType
    {
        public const int ToNNode = 0;
        public const int ToNNodeWithinCatchment = 1;
        public const int ToNodeByNP = 2;
        public const int ToNodeByPI = 3;
        public const int ToNPipe = 4;
    }

    /// <summary>
    /// Writes the public properties of a Parameters object that a string can hold to an XML file, an
    /// element each, and reads them back.
    /// </summary>
    public static class ParameterUtil
    {
        public static void saveUserConfig(Parameters param, string fileName)
        {
            XElement root = new XElement(param.GetType().Name);
            foreach (PropertyInfo property in param.GetType().GetProperties())
            {
                TypeConverter converter = TypeDescriptor.GetConverter(property.PropertyType);
                if (property.CanWrite && converter.CanConvertFrom(typeof(string)))
                    root.Add(new XElement(property.Name, converter.ConvertToInvariantString(property.GetValue(param))));
            }
            root.Save(fileName);
        }

        /// <summary>
        /// Fills param in place from the file and returns it; what the file lacks keeps its value.
        /// Returns null when the file can't be read.
        /// </summary>
        public static Parameters loadUserConfig(Parameters param, string fileName)
        {
            XElement root;
            try
            {
                root = XElement.Load(fileName);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is XmlException)
            {
                return null;
            }
            foreach (XElement value in root.Elements())
            {
                PropertyInfo property = param.GetType().GetProperty(value.Name.LocalName);
                if (property != null && property.CanWrite)
                    property.SetValue(param, TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString(value.Value));
            }
            return param;
        }
    }
}
