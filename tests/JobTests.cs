using Xunit;

public class JobTests
{
    [Theory]
    [InlineData("1|1|-1", "1 0 100 0 100 0.625 3")] // moving
    [InlineData("J|Space|Floor J|Space|Floor Space", "0 200 100 0 100 0.625 3")] // jumping
    [InlineData("K|||||K L", "0 0 100 -45 100 0.625 3")] // melee
    [InlineData("K|||||||L", "0 0 100 -45 80 0.625 4")]
    [InlineData("L|||||||L|||||||L|||||||L|||||||L|||||||L||||||", "0 0 100 0 0 2.5 8")] // fireball
    [InlineData("Enemy", "0 0 90 0 100 0.625 3")] // hurt
    [InlineData("|weapon:Enemy|||||||||||", "0 0 100 0 100 0.625 2")] // weapon
    [InlineData("L|weapon:Fire", "0 0 100 -45 90 0.625 4")]
    [InlineData("L|weapon:Fire weapon:Fire weapon:Fire", "0 0 100 -45 100 0.625 4")]
    [InlineData("|||||||||||", "0 0 100 0 100 0.625 3")] // enemy
    [InlineData("||||||||||||", "0 0 100 0 100 1.25 3")]
    public void Job(string lines, string state)
    {
        Program.SetUp();
        Assert.Equal(state, lines.Split('|').Aggregate("", (_, line) => Program.Play(line)));
    }
}
