using Xunit;
public class SmartUpdaterTests
{
    [Fact]
    public void Placeholder() { Assert.True(true); }
}
