namespace Repartition_Aproximation.Tests
{
    using NeuralNetworks.Networks;
    using Xunit;

    /// <summary>
    /// The network that the canvas is shaded by.
    /// </summary>
    public class feedForwardNetworkTests
    {
        [Fact]
        public void sietOddeliDveSkupiny()
        {
            // The groups lie crosswise, so no straight line parts them and the hidden layer must learn too.
            double[][] vstupy = { new[] { 0.2, 0.2 }, new[] { 0.8, 0.8 }, new[] { 0.2, 0.8 }, new[] { 0.8, 0.2 } };
            double[][] ciele = { new[] { 0.0 }, new[] { 0.0 }, new[] { 1.0 }, new[] { 1.0 } };
            feedForwardNetwork siet = new feedForwardNetwork(2, 10, 1);
            double prvaChyba = siet.train(vstupy, ciele, 0.5);
            double chyba = prvaChyba;
            for (int iteracia = 0; iteracia < 2000; iteracia++)
            {
                chyba = siet.train(vstupy, ciele, 0.5);
            }
            Assert.True(chyba < prvaChyba);
            Assert.True(siet.output(vstupy[0])[0] < 0.40);
            Assert.True(siet.output(vstupy[1])[0] < 0.40);
            Assert.True(siet.output(vstupy[2])[0] > 0.60);
            Assert.True(siet.output(vstupy[3])[0] > 0.60);
        }
    }
}
