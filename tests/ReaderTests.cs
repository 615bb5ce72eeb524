/*
 * Checks the tables Reader loads in Init_R (per-level menus, cookbooks, new-ingredient unlocks and
 * pass rules), including what they return at and past their ends.
 */
using System;
using Xunit;

public class ReaderTests
{
    static Reader Open()
    {
        Reader reader = new Reader();
        reader.Init_R();
        return reader;
    }

    [Fact]
    public void MenusAndCookbooksStopAtTheirCaps()
    {
        Reader reader = Open();
        Assert.Equal(new[] { "HJ" }, reader.Foodlibs(1));
        // Menus stop growing, so level 62 returns the same list as level 38.
        Assert.Equal(reader.Foodlibs(38), reader.Foodlibs(62));
        Assert.Equal(new[] { "H", "J", "Z" }, reader.cookbook(2));
        // Levels count from 1, and cookbook(0) throws a NullReferenceException.
        Assert.Throws<NullReferenceException>(() => reader.cookbook(0));
    }

    [Fact]
    public void UnlocksAreNullPastTheLastAndWhereNothingIsNew()
    {
        Reader reader = Open();
        Assert.Equal(new[] { "P", "yl" }, reader.jiesuoshicai(5));
        Assert.Equal(new[] { "Z" }, reader.jiesuoshicai(2));
        // Both 30 and 39 give null rather than an empty array.
        Assert.Null(reader.jiesuoshicai(30));
        Assert.Null(reader.jiesuoshicai(39));
    }

    [Fact]
    public void EveryLevelOnLevelSelectHasItsRules()
    {
        Reader reader = Open();
        for (int i = 0; i < 62; i++)
        {
            // Each of the 62 foodid names, taken by enum index 0 to 61, must map to a seven-entry
            // rule.
            Assert.Equal(7, reader.Passclaim(((MyClass.foodid)i).ToString()).Length);
        }
    }
}
