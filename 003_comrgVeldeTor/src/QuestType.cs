/*
 * Quest kinds with no access modifier, so the enum is visible only within this assembly.
 */
namespace com.rg.VeldeTor
{
    enum QuestType
    { 
        CompleteQuest = 0,
        AcceptQuest = 1
    }
}
