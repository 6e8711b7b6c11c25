/*
 * Each case splits its input on '|' into lines, sets the scene up again and plays every line as
 * one frame, then compares only the state line of the last frame.
 */
using Xunit;

public class JobTests
{
    [Theory]
    [InlineData("1|1|-1", "1 0 100 0 100 5 3")] // moving
    [InlineData("J|Space|Floor J|Space|Floor Space", "0 200 100 0 100 5 3")] // jumping
    [InlineData("K|||||K L", "0 0 100 -45 100 5 3")] // melee
    [InlineData("K|||||||L", "0 0 100 -45 80 5 4")]
    [InlineData("L|||||||L|||||||L|||||||L|||||||L|||||||L||||||", "0 0 100 0 0 20 8")] // fireball
    [InlineData("Enemy", "0 0 90 0 100 5 3")] // hurt
    [InlineData("|weapon:Enemy|||||||||||", "0 0 100 0 100 5 2")] // weapon
    [InlineData("L|weapon:Fire", "0 0 100 -45 90 5 4")]
    [InlineData("L|weapon:Fire weapon:Fire weapon:Fire", "0 0 100 -45 100 5 4")]
    [InlineData("|||||||||||", "0 0 100 0 100 5 3")] // enemy
    [InlineData("||||||||||||", "0 0 100 0 100 10 3")]
    public void Job(string lines, string state)
    {
        Program.SetUp();
        // Aggregate keeps only the latest result, and empty segments, as in "|||", still play
        // frames with no input.
        Assert.Equal(state, lines.Split('|').Aggregate("", (_, line) => Program.Play(line)));
    }
}
