-- 1: Dossiers pro Leistungsart
-- 2: Dossiers par type de prestation
SELECT v_sh_leistungsart_bez.bezeichnung AS "Leistungsart", COUNT(*) AS "Dossiers"
FROM sh_dossier
  LEFT OUTER JOIN v_sh_leistungsart_bez ON v_sh_leistungsart_bez.sh_leistungsart_id = sh_dossier.sh_leistungsart_id AND v_sh_leistungsart_bez.sprache_id = #sprache_id#
WHERE sh_dossier.version = 0
GROUP BY v_sh_leistungsart_bez.bezeichnung
ORDER BY v_sh_leistungsart_bez.bezeichnung
