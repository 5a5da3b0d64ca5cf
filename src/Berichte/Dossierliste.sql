-- 1: Dossierliste
-- 2: Liste des dossiers
SELECT sh_dossier.dossiernummer AS "Dossiernummer", sh_dossier.jahr AS "Jahr", adresse.nachname AS "Nachname",
  adresse.vorname AS "Vorname", v_sh_leistungsart_bez.bezeichnung AS "Leistungsart", benutzer.benutzer_bez AS "Sozialarbeiter/in"
FROM sh_dossier
  LEFT OUTER JOIN sh_dossier_adresse ON sh_dossier_adresse.sh_dossier_id = sh_dossier.sh_dossier_id AND sh_dossier_adresse.version = sh_dossier.version
  LEFT OUTER JOIN adresse ON adresse.adresse_id = sh_dossier_adresse.adresse_id
  LEFT OUTER JOIN v_sh_leistungsart_bez ON v_sh_leistungsart_bez.sh_leistungsart_id = sh_dossier.sh_leistungsart_id AND v_sh_leistungsart_bez.sprache_id = #sprache_id#
  LEFT OUTER JOIN benutzer ON benutzer.benutzer_nr = sh_dossier.mut_usr
WHERE sh_dossier.version = 0
ORDER BY sh_dossier.dossiernummer
