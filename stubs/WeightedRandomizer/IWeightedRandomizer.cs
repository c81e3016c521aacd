// Stand-in for the WeightedRandomizer NuGet package, which no registry here serves, written from
// what this project calls: Add(key, weight) and NextWithReplacement().
namespace Weighted_Randomizer
{
    public interface IWeightedRandomizer<TKey>
    {
        // Adds the key with the given weight; adding a key again adds to its weight.
        void Add(TKey key, int weight);

        // Picks a key at random in proportion to its weight, leaving it in the set.
        TKey NextWithReplacement();
    }
}
