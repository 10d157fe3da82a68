/*
 * Sets up AutoMapper's static mapper with the maps from MappingProfile, then checks that
 * configuration so bad maps fail at setup.
 */
using EltaLin.BusinessLayer.DomainEntities;

namespace EltaLin.BusinessLayer
{
    public static class MappingConfig
    {
        public static void Configure()
        {
            global::AutoMapper.Mapper.Initialize(
                x =>
                {
                    x.AddProfile<MappingProfile>();
                });
            // Throws if a destination member in any configured map has no mapping, so errors
            // appear here instead of at the first Map call.
            global::AutoMapper.Mapper.Configuration.AssertConfigurationIsValid();
        }
    }
}
