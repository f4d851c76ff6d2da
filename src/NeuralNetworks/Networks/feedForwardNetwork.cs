namespace NeuralNetworks.Networks
{
    using System;

    /// <summary>
    /// Layered feed-forward network of sigmoid neurons with biases. It starts from random weights
    /// and learns by backpropagation; every output lies in 0..1.
    /// </summary>
    public class feedForwardNetwork
    {
        /// <summary>
        /// vahy[vrstva][neuron][vstup]; the last weight of each neuron is its bias.
        /// </summary>
        private double[][][] vahy;
        /// <summary>
        /// Outputs of every layer from the last call of output; vystupy[0] is the input.
        /// </summary>
        private double[][] vystupy;

        /// <param name="velkostiVrstiev">number of neurons in each layer, inputs first, outputs last</param>
        public feedForwardNetwork(params int[] velkostiVrstiev)
        {
            Random nahoda = new Random();
            vahy = new double[velkostiVrstiev.Length - 1][][];
            vystupy = new double[velkostiVrstiev.Length][];
            for (int vrstva = 0; vrstva < vahy.Length; vrstva++)
            {
                vahy[vrstva] = new double[velkostiVrstiev[vrstva + 1]][];
                for (int neuron = 0; neuron < vahy[vrstva].Length; neuron++)
                {
                    vahy[vrstva][neuron] = new double[velkostiVrstiev[vrstva] + 1];
                    for (int vaha = 0; vaha < vahy[vrstva][neuron].Length; vaha++)
                    {
                        vahy[vrstva][neuron][vaha] = nahoda.NextDouble() * 2.0 - 1.0;
                    }
                }
            }
        }

        /// <summary>
        /// prebehne vstup sietou a vrati vystupy poslednej vrstvy
        /// </summary>
        public double[] output(double[] input)
        {
            vystupy[0] = input;
            for (int vrstva = 0; vrstva < vahy.Length; vrstva++)
            {
                double[] vstup = vystupy[vrstva];
                vystupy[vrstva + 1] = new double[vahy[vrstva].Length];
                for (int neuron = 0; neuron < vahy[vrstva].Length; neuron++)
                {
                    double[] w = vahy[vrstva][neuron];
                    double suma = w[vstup.Length];
                    for (int i = 0; i < vstup.Length; i++)
                    {
                        suma += w[i] * vstup[i];
                    }
                    vystupy[vrstva + 1][neuron] = 1.0 / (1.0 + Math.Exp(-suma));
                }
            }
            return vystupy[vahy.Length];
        }

        /// <summary>
        /// One iteration of backpropagation over all samples, the weights changed after each one.
        /// Returns the mean squared error of the iteration.
        /// </summary>
        public double train(double[][] inputs, double[][] targets, double learningRate)
        {
            double chyba = 0.0;
            for (int vzorka = 0; vzorka < inputs.Length; vzorka++)
            {
                double[] vystup = output(inputs[vzorka]);
                double[] delta = new double[vystup.Length];
                for (int k = 0; k < vystup.Length; k++)
                {
                    double odchylka = targets[vzorka][k] - vystup[k];
                    chyba += odchylka * odchylka;
                    delta[k] = odchylka * vystup[k] * (1.0 - vystup[k]);
                }
                //od poslednej vrstvy k prvej
                for (int vrstva = vahy.Length - 1; vrstva >= 0; vrstva--)
                {
                    double[] vstup = vystupy[vrstva];
                    double[] deltaPred = new double[vstup.Length];
                    for (int neuron = 0; neuron < vahy[vrstva].Length; neuron++)
                    {
                        double[] w = vahy[vrstva][neuron];
                        for (int i = 0; i < vstup.Length; i++)
                        {
                            deltaPred[i] += w[i] * delta[neuron];
                            w[i] += learningRate * delta[neuron] * vstup[i];
                        }
                        w[vstup.Length] += learningRate * delta[neuron];
                    }
                    for (int i = 0; i < vstup.Length; i++)
                    {
                        deltaPred[i] *= vstup[i] * (1.0 - vstup[i]);
                    }
                    delta = deltaPred;
                }
            }
            return chyba / inputs.Length;
        }
    }
}
