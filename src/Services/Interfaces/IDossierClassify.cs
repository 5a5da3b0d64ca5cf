/*
 * Implemented by DossierClassifyService: Classify copies a dossier version under nVersion, and
 * Declassify puts it back as version 0.
 */
using EVSARA.Entities.Model;

namespace EVSARA.Services.Interfaces
{
    public interface IDossierClassify
    {
        bool Classify(ShDossierEx shDossierEx, int nVersion, bool bAskForOverwrite);

        bool Declassify(ShDossierEx shDossierEx);
    }
}
