/*
 * Converts objects to and from XML with XmlSerializer, using files or strings as the store. The
 * load methods take the target type and deserialize the content. When the file is missing or the
 * string is empty, they return null or a fresh instance instead. The save methods serialize by the
 * value's runtime type and leave out the default namespace declarations.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using System.Text;

namespace Daldevel.Utils
{
	public static class SerializationUtils 
    {
		public static object LoadObjectFromFile(string aFileName, Type aType)
		{
            return SerializationUtils.LoadObjectFromFile(aFileName, aType, false);
		}

		/// <summary>
		/// Creating an instance through Activator needs the type to have a public parameterless
		/// constructor, or the call throws.
		/// </summary>
		public static object LoadObjectFromFile(string aFileName, Type aType, bool aCreateAnInstanceIfNotExists)
        {
            //If the file doesn't exist, we don't raise an error.
            if (!File.Exists(aFileName))
            {
                //If the user asks us to create an instance, we create one of the requested type
                if (aCreateAnInstanceIfNotExists)
                    return Activator.CreateInstance(aType);
                
                //By default, we return nothing.
                return null;
            }

			XmlSerializer aXmlSerializer = new XmlSerializer(aType);

			using (FileStream aFileStream = new FileStream(aFileName, FileMode.Open, FileAccess.Read)) 
			{            
				return aXmlSerializer.Deserialize(aFileStream);
			}
		}

        public static object LoadObjectFromString(string aString, Type aType, bool aCreateAnInstanceIfNotExists)
        {
            if (string.IsNullOrEmpty(aString))
            {
                //If the user asks us to create an instance, we create one of the requested type
                if (aCreateAnInstanceIfNotExists)
                    return Activator.CreateInstance(aType);

                //By default, we return nothing.
                return null;
            }

            XmlSerializer aXmlSerializer = new XmlSerializer(aType);

            // The string is encoded as UTF-8 before parsing, the same encoding SaveObjectToString
            // decodes with, so its output can be read back here.
            using (MemoryStream aStream = new MemoryStream(Encoding.UTF8.GetBytes(aString)))
            {
                return aXmlSerializer.Deserialize(aStream);
            }
        }

		public static void SaveObjectToFile(string aFileName, object aValue)
		{
			if (aValue == null)
				throw new ArgumentNullException("aValue"); 
            
			if (String.IsNullOrEmpty(aFileName))
				throw new ArgumentNullException("aFileName"); 

			// The serializer is built for the runtime type, so a derived object is written with
			// its own members and must be read back with that same type.
			XmlSerializer aXmlSerializer = new XmlSerializer(aValue.GetType());

			XmlSerializerNamespaces aNs = new XmlSerializerNamespaces();
			// Mapping an empty prefix to an empty namespace stops the serializer from adding its
			// default xsi and xsd namespace declarations to the root element.
			aNs.Add("", "");

			// FileMode.Create replaces any existing file of that name.
			using (FileStream aFileStream = new FileStream(aFileName, FileMode.Create, FileAccess.Write))
			{
				aXmlSerializer.Serialize(aFileStream, aValue, aNs);
			}
		}

        public static string SaveObjectToString(object aValue)
        {
            if (aValue == null)
                throw new ArgumentNullException("aValue");

            XmlSerializer aXmlSerializer = new XmlSerializer(aValue.GetType());

            XmlSerializerNamespaces aNs = new XmlSerializerNamespaces();
            aNs.Add("", "");

            using (MemoryStream aStream = new MemoryStream())
            {                    
                aXmlSerializer.Serialize(aStream, aValue, aNs);

                return Encoding.UTF8.GetString(aStream.ToArray());
            }
        }
	}
}
