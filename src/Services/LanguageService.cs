/*
 * Lists languages and fetches translations for one language, which is sent as an escaped language
 * query parameter. Null leaves it out.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Models;

namespace elevator_desktop.Services
{
    public class LanguageService : BaseService
    {
        public Task<List<Language>> GetLanguages() => GetList<Language>("desktop/languages");
        public Task<List<Translation>> GetTranslations(string language) => GetList<Translation>(Query("desktop/translations", "language", language));
    }
}
