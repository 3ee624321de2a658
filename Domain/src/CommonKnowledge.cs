/*
 * Holds a fixed list of very common English words and answers two questions: whether a Word is
 * among them, and how many of them fall in a rank band. The comma-separated constants are
 * concatenated, lowercased and split once into All. All then feeds a HashSet for case-insensitive
 * lookup and, in the static constructor, the Words array of resolved Word objects. Field
 * initializers run before the static constructor body, so All is ready when Words is built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Olive;

namespace Domain
{
    public class CommonKnowledge
    {
        const string NUMBERS = "one,two,three,four,five,six,seven,eight,nine,ten,eleven,twelve,thirteen,fourteen,fifteen,"
            + "sixteen,seventeen,eighteen,nineteen,twenty,thirty,forty,fifty,sixty,seventy,eighty,ninety,hundred,thousand,million,";

        const string Ordinals = "first,second,third,fourth,fifth,sixth,seventh,eights,nineth,tenth,eleventh,twelveth,thirteenth,"
            + "fourteenth,fifteenth,sixteenth,seventeenth,eitheenth,nineteenth,Twentieth,Thirtieth,Fortieth,Fiftieth,Sixtieth,Seventieth,"
            + "Eightieth,ninetieth,";

        const string EmptionalSounds = "aha,whoa,whew,hey,oops,wah,bam,dis,pow,bah,meow,ahoy,baa,";

        const string Countries = "China,",
            Nationalities = "French,American,Chinese,English,",
            Lazy = "yer,don,morn,dunno,",
            Greetings = "hello,goodbye,hi,bye,",

            LowRangeWords = "kill,learn,last,far,kid,whole,woman,young,with,music,line,little,after,until,each,run,shit,the,boy,day,everyone,sleep,let,fire,better,there," +
            "man,stay,know,sure,song,side,anything,mother,life,bite,they,always,stop,being,ask,so,to,house,car,name,die,who,old,open,love,sometime,talk,next,us,money,by,want,school," +
            "nothing,friend,nice,if,be,her,someone,many,off,sing,right,end,him,read,his,will,away,myself,on,no,best,all,walk,another,and,need,world,seem,do,never,our,grow,down,hand,its," +
            "heart,way,care,of,more,well,something,me,into,call,he,we,fall,over,meet,free,actual,child,work,lose,today,here,wrong,too,get,eat,tonight,stand,person,put,true,live,move,same," +
            "give,their,turn,feel,think,maybe,forget,mean,as,play,watch,show,bring,guy,through,story,enough,sorry,happy,leave,than,only,where,write,fight,also,word,find,can,good,even,change," +
            "great,face,hear,believe,pretty,family,still,night,when,high,which,back,please,how,new,kind,ever,hold,girl,bad,year,while,yourself,big,she,together,them,baby,without,what,mind," +
            "dark,dead,thank,you,not,different,part,about,it,keep,light,long,become,go,my,lot,should,come,try,happen,every,bit,place,game,why,real,this,thing,time,hope,out,sound,again," +
            "home,for,any,fuck,other,else,body,some,in,room,set,matter,have,help,like,most,left,around,really,anyone,may,or,just,take,see,once,at,use,up,now,eye,late,idea,hard,start," +
            "own,would,say,everything,break,very,dream,from,make,then,fine,lie,must,sit,that,understand,look,head,job,but,pay,close,inside,because,tell,alone,yes,remember,much,wait," +
            "before,listen,such,easy,found,win,door";

        public static Word[] Words;

        /// <summary>
        /// Each list ends with a comma so that concatenation keeps the last word of one list apart
        /// from the first word of the next. The final list has no trailing comma, so the split
        /// yields no empty entry.
        /// </summary>
        static readonly string[] All = (NUMBERS + Ordinals + EmptionalSounds + Countries +
            Nationalities + Lazy + Greetings + LowRangeWords).ToLower().Split(',');
        static readonly HashSet<string> Hash = new (All);

        /// <summary>
        /// Entries for which Domain.Words.ByText returns null are dropped, so Words can be shorter
        /// than All.
        /// </summary>
        static CommonKnowledge() => Words = All.Select(Domain.Words.ByText)
            .ExceptNull().ToArray();

        /// <summary>
        /// Lowercases the word's text to match the lowercased set, so 'Hello' and 'hello' both
        /// match.
        /// </summary>
        internal static bool Includes(Word word) => Hash.Contains(word.Text.ToLower());

        /// <summary>
        /// Counts per band of 1000 ranks: rank 1500 rounds up to 2000, which falls in band 2. Bands
        /// with no common words return 0.
        /// </summary>
        internal static int InRange(int range) => Words.Count(v => v.Rank.RoundUpToNearest(1000) / 1000 == range);
    }
}
