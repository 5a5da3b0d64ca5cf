/*
 * Detail levels for integration allowances, each with a description matching its name.
 */
using Concevis.Windows.Controls;

namespace EVSARA.Forms {

    public enum eIntegrationszulagenDetaillierung {

        [DescriptionAttribute("Standard")]
        Standard = 0,

        [DescriptionAttribute("SSR")]
        SSR = 1,

        [DescriptionAttribute("SAS")]
        SAS = 2
    }

}
