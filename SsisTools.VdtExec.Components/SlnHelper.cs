/*
 * Reads a solution file (.sln) line by line to find its SSIS project files. It then collects their
 * packages, or PackageUtil wrappers for them, project by project in solution order through
 * DtprojHelper.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Microsoft.SqlServer.Dts.Runtime;

namespace SsisTools.VdtExec.Components
{
    public class SlnHelper
    {
        public static List<FileInfo> GetProjects(FileInfo solutionFile)
        {

            DirectoryInfo solutionFolder = solutionFile.Directory;
            List<FileInfo> projectList = new List<FileInfo>();
            using (StreamReader sr = solutionFile.OpenText())
            {
                while (sr.Peek() >= 0)
                {
                    string projectLine = sr.ReadLine();
                    // Only lines that start with "Project" are checked, and only the first
                    // ".dtproj" in each line is taken.
                    if (projectLine.StartsWith("Project"))
                    {
                        int startPos = projectLine.IndexOf(".dtproj");
                        if (startPos > 0)
                        {
                            // Searches backward from the ".dtproj" position for the quote that
                            // opens the path. If no quote is found, LastIndexOf returns -1 and the
                            // path starts at 0.
                            int startProject = projectLine.LastIndexOf("\"", startPos, startPos) + 1;
                            // The length adds 7 for ".dtproj". For example, from `"Etl",
                            // "Etl\Etl.dtproj"` the result is "Etl\Etl.dtproj", which is then
                            // resolved against the solution folder.
                            string projectRelativePath = projectLine.Substring(startProject, startPos + 7 - startProject);
                            projectList.Add(new FileInfo(solutionFolder.FullName + "\\" + projectRelativePath));
                        }
                    }
                }
            }
            return projectList;
        }

        public static List<FileInfo> GetPackageFiles(FileInfo solutionFile)
        {
            List<FileInfo> projectFiles = GetProjects(solutionFile);
            List<FileInfo> packages = new List<FileInfo>();
            foreach (FileInfo projectFile in projectFiles)
            {
                // Packages are appended project by project, so the list keeps solution order.
                packages.AddRange(DtprojHelper.GetPackageFiles(projectFile));
            }
            return packages;
        }

        public static List<PackageUtil> GetPackageUtils(FileInfo solutionFile)
        {
            List<FileInfo> projectFiles = GetProjects(solutionFile);
            List<PackageUtil> packages = new List<PackageUtil>();
            
            foreach (FileInfo projectFile in projectFiles)
            {
                packages.AddRange(DtprojHelper.GetPackageUtils(projectFile));
            }
             
            return packages;
        }

    }
}
