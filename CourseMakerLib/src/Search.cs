using System;
using System.Collections.Generic;

namespace CourseMakerLib
{
    /// <summary>
    /// This class provides the simple search functionality.
    /// </summary>
    public class Search
    {
        /// <summary>
        /// A search result is made up of a section and a rank.
        /// </summary>
        public class SearchResult
        {
            /// <summary>
            /// The section that matched, and its score; a title match adds 15 and each content
            /// match adds 1.
            /// </summary>
            public CourseSection section;
            public int rank;

        }

        /// <summary>
        /// Sorts by rank, highest first; null results go to the end.
        /// </summary>
        private static int compareSearchResults(SearchResult a, SearchResult b)
        {
            if (a == null && b == null)
                return 0;
            if (b == null)
                return 1;
            if (a == null)
                return -1;

            if (a.rank == b.rank)
                return 0;
            if (a.rank < b.rank)
                return 1;
            if (a.rank > b.rank)
                return -1;

            return 0;
        }

        /// <summary>
        /// This function gets a list of all the results in descending rank order.
        /// </summary>
        /// <param name="rootSection">rootSection of the section hierarchy</param>
        /// <param name="selectedLanguage">the chosen language id</param>
        /// <param name="text">the text to search within</param>
        /// <returns>the rank ordered list of results.  The first is the highest rank.</returns>
        public static List<SearchResult> SearchSections(CourseSection rootSection, int selectedLanguage, string text)
        {
            // add all the results to the list
            List<SearchResult> hits = new List<SearchResult>();

            // build list of hits; an empty search text matches nothing
            if (text.Length > 0)
                searchSections(hits, rootSection, selectedLanguage, text);

            hits.Sort(compareSearchResults);

            return hits;
        }

        private static void searchSections(List<SearchResult> hits, CourseSection section, int lang, string text)
        {
            // local - compute a rank

            int rank = 0;

            // Matching ignores case because text and content are lowered alike.
            text = text.ToLower();
            // if title contains, then weight it heavily
            if (section.LanguageContent[lang].Title.ToLower().Contains(text))
                rank += 15;
            // count both left and right sections
            rank += countStrings(section.LanguageContent[lang].RightContent.ToLower(), text);
            rank += countStrings(section.LanguageContent[lang].LeftContent.ToLower(), text);

            // Sections with no matches are left out, but their subsections are still searched.
            if (rank > 0) {
                // add this hit to the collection
                SearchResult r = new SearchResult();
                r.section = section;
                r.rank = rank;
                hits.Add(r);
            }

            // recursive descent
            foreach (CourseSection childSection in section.Subsections)
                searchSections(hits, childSection, lang, text);
        }

        // this method counts the number of times searchtext appeares
        // somewhere within texttosearch
        private static int countStrings(string texttosearch, string searchtext)
        {
            int i = 0;
            while (texttosearch.IndexOf(searchtext) != -1) {
                i++;
                texttosearch = texttosearch.Substring(texttosearch.IndexOf(searchtext) + 1);
            }
            return i;
        }
    }
}
