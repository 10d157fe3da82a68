using AutoMapper;
using EltaLin.DataLayer.Data_Entities;

namespace EltaLin.BusinessLayer
{
    public class MappingProfile : Profile
    {
        public MappingProfile()
        {
            CreateMap<DomainEntities.AddCostCenter, AddCostCenter>();
        }
    }
}
