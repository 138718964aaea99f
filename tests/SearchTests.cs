/*
 * Searches a small tree of sections and checks the hits' order and ranks, a search in another
 * language and an empty query.
 */
using System.Collections.Generic;
using CourseMakerLib;
using Xunit;
using static CourseMakerTests.TestCourse;

namespace CourseMakerTests
{
    public class SearchTests
    {
        [Fact]
        public void HitsAreRankedHighestFirst()
        {
            CourseSection root = Section(0, "Intro", "apple and Apple", "APPLE",
                Section(1, "Apples", "", ""),
                Section(2, "Pears", "none here", "",
                    Section(3, "Plums", "an apple", "apple pie")));

            List<Search.SearchResult> hits = Search.SearchSections(root, 0, "aPPle");

            // a title match counts 15, each content occurrence 1; Pears has none, yet its child is searched
            Assert.Equal(new[] { 1, 0, 3 }, hits.ConvertAll(h => h.section.ID));
            // Intro matches twice on its left side and once on its right, giving 3; Plums once on
            // each side, giving 2; case does not matter.
            Assert.Equal(new[] { 15, 3, 2 }, hits.ConvertAll(h => h.rank));
            // Language 1 titles start with fr, so this phrase matches only section 1's title.
            Assert.Equal(new[] { 1 }, Search.SearchSections(root, 1, "fr apples").ConvertAll(h => h.section.ID));
            Assert.Empty(Search.SearchSections(root, 0, ""));
        }
    }
}
