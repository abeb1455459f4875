/*
 * Reads an SSIS project file (.dtproj) as XML to list its packages as files next to the project,
 * to wrap each one in a PackageUtil, or to clear its data sources in place.
 */
using System.IO;
using System.Collections.Generic;
using System.Xml;

namespace SsisTools.VdtExec.Components
{
    public class DtprojHelper
    {

        public static List<FileInfo> GetPackageFiles(FileInfo projectFile)
        {
            XmlElement projectElement = GetProjectElement(projectFile);
            // The path is relative to the root element, and each FullPath holds a package path
            // relative to the project folder.
            XmlNodeList packageNodes = projectElement.SelectNodes("DTSPackages/DtsPackage/FullPath");
            DirectoryInfo projectFolder = projectFile.Directory;
            List<FileInfo> packages = new List<FileInfo>();
            foreach (XmlNode packageNode in packageNodes)
            {
                XmlElement element = (XmlElement)packageNode;
                // InnerText gives the path with escaped characters read back.
                string packageRelativePath = element.InnerText;
                // For a project in "C:\proj" with the entry "Pkg.dtsx", this gives
                // "C:\proj\Pkg.dtsx".
                packages.Add(new FileInfo(projectFolder.FullName + "\\" + packageRelativePath));
            }
            return packages;
        }

        public static List<PackageUtil> GetPackageUtils(FileInfo projectFile)
        {
            List<FileInfo> packageFiles = GetPackageFiles(projectFile);
            List<PackageUtil> packageUtils = new List<PackageUtil>();
            foreach (FileInfo packageFile in packageFiles)
            {
                // Each package is paired with the project file's name, without its folder.
                packageUtils.Add(new PackageUtil(packageFile, projectFile.Name));
            }
            return packageUtils;
        }

        public static void DeleteDataSources(FileInfo projectFile)
        { 
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(projectFile.FullName);
            XmlElement element = doc.DocumentElement;
            XmlNode node = element.SelectSingleNode("DataSources");
            // RemoveAll removes the element's children and attributes but keeps the empty element;
            // the file is then saved over itself.
            node.RemoveAll();
            doc.Save(projectFile.FullName);
        }

        //Internal Methods \\
        private static XmlElement GetProjectElement(FileInfo projectFile)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, external references in the project file are not fetched.
            doc.XmlResolver = null;
            doc.Load(projectFile.FullName);
            return doc.DocumentElement;
        }


    }
}
