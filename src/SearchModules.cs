/*
 * Search modules whose captions come from their type names.
 */
using Cymevio.Business.Framework;

namespace Cymevio.Business.Database.Data.Search
{
    public class AdvancedSearchModule : Module { }
    public class FulltextSearchModule : Module { }
}
