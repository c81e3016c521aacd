// Stand-in for the WeightedRandomizer NuGet package, which no registry here serves, written from
// what this project calls: new DynamicWeightedRandomizer<TKey>(), Add(key, weight) and
// NextWithReplacement(). Keys with a total weight of zero or less are never picked, unless no key
// has a positive weight: then every key has the same chance.
using System;
using System.Collections.Generic;

namespace Weighted_Randomizer
{
    public class DynamicWeightedRandomizer<TKey> : IWeightedRandomizer<TKey>
    {
        private static readonly Random random = new Random();

        private readonly List<TKey> keys = new List<TKey>();
        private readonly Dictionary<TKey, long> weights = new Dictionary<TKey, long>();

        public DynamicWeightedRandomizer()
        {
        }

        public void Add(TKey key, int weight)
        {
            if (weights.ContainsKey(key))
            {
                weights[key] += weight;
            }
            else
            {
                keys.Add(key);
                weights.Add(key, weight);
            }
        }

        public TKey NextWithReplacement()
        {
            long total = 0;
            foreach (TKey key in keys)
            {
                if (weights[key] > 0)
                {
                    total += weights[key];
                }
            }
            if (total <= 0)
            {
                if (keys.Count == 0)
                {
                    throw new InvalidOperationException("There is nothing to pick: no key was added.");
                }
                lock (random)
                {
                    return keys[random.Next(keys.Count)];
                }
            }

            long pick;
            lock (random)
            {
                pick = (long)(random.NextDouble() * total);
            }
            if (pick >= total)
            {
                pick = total - 1;
            }

            foreach (TKey key in keys)
            {
                long weight = weights[key];
                if (weight <= 0)
                {
                    continue;
                }
                if (pick < weight)
                {
                    return key;
                }
                pick -= weight;
            }
            throw new InvalidOperationException("There is nothing to pick: the total weight is 0.");
        }
    }
}
