using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Models;

namespace elevator_desktop.Services
{
    public class CompanyService : BaseService
    {
        public Task<List<Company>> GetCompanies() => GetList<Company>("desktop/companies");
        public Task<Company> GetCompany(int id) => GetData<Company>($"desktop/companies/{id}");
    }
}
