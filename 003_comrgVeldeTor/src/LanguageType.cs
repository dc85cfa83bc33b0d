/*
 * Two-value language choice with no access modifier, so it is internal to this assembly.
 */
namespace com.rg.VeldeTor{
    enum LanguageType
    {
        Familiar_Chinese = 0,   //繁体字
        Traditional_Chinese = 1 //标准字
    }
}
