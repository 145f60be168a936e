/*
 * Holds a nested enum with one member, AllTask_More_Search.
 */
namespace Search
{
    public class CommomSearch
    {
        public enum SearhModule { AllTask_More_Search }
    }
}
