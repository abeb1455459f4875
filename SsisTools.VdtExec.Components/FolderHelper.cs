/*
 * Collects every .dtsx file under a folder, depth first, listing each folder's own packages before
 * those of its subfolders.
 */
using System.Collections.Generic;
using System.IO;

namespace SsisTools.VdtExec.Components
{
    public class FolderHelper
    {
        public static List<FileInfo> GetPackages(DirectoryInfo rootFolder)
        {
            List<FileInfo> packages = new List<FileInfo>();
            GetPackagesInFolder(rootFolder, packages);
            return packages;
        }

        private static void GetPackagesInFolder(DirectoryInfo folder, List<FileInfo> packageList){
            FileInfo[] packages = folder.GetFiles("*.dtsx");
            foreach (FileInfo package in packages)
            {
                packageList.Add(package);
            }

            DirectoryInfo[] subFolders = folder.GetDirectories();
            foreach (DirectoryInfo subFolder in subFolders)
            {
                // Recursion visits all subfolder levels, adding to the one shared list.
                GetPackagesInFolder(subFolder, packageList);
            }
        }
    }
}
