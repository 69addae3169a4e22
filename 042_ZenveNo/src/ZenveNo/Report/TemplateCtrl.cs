// In the library, apart from src/ReportEditor/Report_Editor_App.cs, which holds the program's Main
// (built into the ReportEditor program), so that the library's EditorForm can fill templates with it.
using System;
using System.Collections;
using ZenveNo.DatabaseInterface;

namespace ZenveNo.Report
{
    /// <summary>
    /// Swaps keyword placeholders in report text for the content saved under each keyword in
    /// KeywordList.
    /// </summary>
    public class TemplateCtrl
    {
        private IDatabase database;
        private ArrayList keywordList;

        public IDatabase Database
        {
            get { return this.database; }
            set { this.database = value; }
        }

        public ArrayList KeywordList
        {
            get { return this.keywordList; }
            set { this.keywordList = value; }
        }

        /// <summary>
        /// Returns the report with each found placeholder removed and the keyword's content
        /// inserted at the same index.
        /// </summary>
        public string ReplaceTemplateElements(string p_strReport)
        {
            int startIndex;
            int endIndex;
            string keywordName;
            string keywordContent;

            startIndex = p_strReport.IndexOf("##");
            endIndex = -1;
            while (startIndex != -1)
            {
                endIndex = p_strReport.IndexOf("##", startIndex + 2);
                if (endIndex != -1)
                {
                    startIndex += 2;
                    keywordName = p_strReport.Substring(startIndex, endIndex - startIndex);

                    if (keywordName.Length > 0)
                    {
                        keywordContent = GetKeywordContent(keywordName);
                        startIndex -= 2;
                        endIndex += 2;

                        p_strReport = p_strReport.Remove(startIndex, endIndex - startIndex);
                        p_strReport = p_strReport.Insert(startIndex, keywordContent);
                    }
                }
                else
                {
                    startIndex += 2;
                }
                startIndex = p_strReport.IndexOf("##", startIndex);
            }

            return p_strReport;
        }

        /// <summary>
        /// Every entry with a matching name is visited, so the last match in the list decides the
        /// result. No list, no match or null content all give "".
        /// </summary>
        private string GetKeywordContent(string keywordName)
        {
            string content;

            content = "";
            if (keywordList != null)
            {
                foreach (TemplateKeyword tk in keywordList)
                {
                    if (tk.Name == keywordName && tk.Editable == true)
                    {
                        // Editable keywords are converted from MHT to HTML first; others are used
                        // as stored.
                        content = EditorForm.MHTToHtml(tk.Content);
                    }
                    else if (tk.Name == keywordName && tk.Editable == false)
                    {
                        content = tk.Content;
                    }
                }
            }

            if (content == null)
            {
                content = "";
            }

            return content;
        }
    }
}
