/*
 * Walks the Explore page, searching a movie and a TV show and opening the categories list and the
 * exam prep entry. It then checks that the See options button leads to the Subscribe page before
 * returning.
 */
using Domain;
using System;
using System.Threading.Tasks;
using UI.Pages;
using UI.Shared;
using Zebble;

namespace UI.Tests
{
    public class ExploreScn2_PageTest : UITest
    {
        public override async Task Run()
        {
            // this test case is for final part of explore page test
          
            await Nav.Go<ExploreHome>();
            // Scrolling to the top first makes the header and the watch section visible.
            ScrollToY(0);
            Expect("Explore");
            
            Expect("About to watch?");

            Expect("The words you don't know in that movie or episode!");
            Expect("Movie");
            Expect("TV Show");
            Tap("Movie");
            Expect("Watching a Movie?");
            Expect("Type to search");
            // Typing bridge must list 21 Bridges with its year; Nav.Back then returns to Explore
            // so the TV Show button can be tapped.
            TypeIn("SearchInput", "bridge", true);
            Expect("21 Bridges");
            Expect("2019");
            await Nav.Back();
            Tap("TV Show");
            // The TV show search shows the same heading and hint as the movie search.
            Expect("Watching a Movie?");
            Expect("Type to search");
            TypeIn("SearchInput", "100", true);
            Expect("The 100");
            Expect("2019");
            Tap(ById("BackIcon"));

            Expect("Categories");
            // Taps the first TextView with id MyWords, which opens the categories list.
            Tap(this.ById<TextView>(0, "MyWords"));
            Expect("Categories & themes");
            Expect("Sport");
            Expect("Family");
            Expect("Fruits");
            Expect("Furniture");
            Expect("Cooking");
            // The scroll brings the lower categories into view.
            ScrollToY(500);
            Expect("Clothes");
            Expect("Animals");
            Expect("Colours");
            Expect("Arts");
            Tap(ById("BackIcon"));

            Expect("Explore");
            Tap("IELTS");
            Expect("Exam Prep");
            Expect("Specialised word lists, helping you prepare for IELTS, TOEFL and GRE exams by focusing mainly on the vocabulary you need to get a high score.");
            Tap("See options");
            Assert("Current page should be Subscribe", () => Nav.CurrentPage is Subscribe);
            Tap(ById("BackIcon"));
            Expect("Explore");

        } 
    }
}
