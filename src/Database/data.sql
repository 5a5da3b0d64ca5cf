-- EVSARA seed data: languages, code tables with labels (1 German, 2 French, 3 Italian), options, first administrator.

-- languages
insert into sprache (sprache_id, code, bezeichnung) values (1, 'de', 'Deutsch'), (2, 'fr', 'Français'), (3, 'it', 'Italiano');

-- code tables and their labels
insert into geschlecht (geschlecht_id, code, sortierung) values (1, 'M', 1);
insert into geschlecht_bez (geschlecht_id, sprache_id, bezeichnung) values (1, 1, 'männlich');
insert into geschlecht_bez (geschlecht_id, sprache_id, bezeichnung) values (1, 2, 'masculin');
insert into geschlecht_bez (geschlecht_id, sprache_id, bezeichnung) values (1, 3, 'maschile');
insert into geschlecht (geschlecht_id, code, sortierung) values (2, 'F', 2);
insert into geschlecht_bez (geschlecht_id, sprache_id, bezeichnung) values (2, 1, 'weiblich');
insert into geschlecht_bez (geschlecht_id, sprache_id, bezeichnung) values (2, 2, 'féminin');
insert into geschlecht_bez (geschlecht_id, sprache_id, bezeichnung) values (2, 3, 'femminile');
insert into zivilstand (zivilstand_id, code, sortierung) values (1, null, 1);
insert into zivilstand_bez (zivilstand_id, sprache_id, bezeichnung) values (1, 1, 'ledig');
insert into zivilstand_bez (zivilstand_id, sprache_id, bezeichnung) values (1, 2, 'célibataire');
insert into zivilstand_bez (zivilstand_id, sprache_id, bezeichnung) values (1, 3, 'celibe/nubile');
insert into zivilstand (zivilstand_id, code, sortierung) values (2, null, 2);
insert into zivilstand_bez (zivilstand_id, sprache_id, bezeichnung) values (2, 1, 'verheiratet');
insert into zivilstand_bez (zivilstand_id, sprache_id, bezeichnung) values (2, 2, 'marié(e)');
insert into zivilstand_bez (zivilstand_id, sprache_id, bezeichnung) values (2, 3, 'coniugato/a');
insert into zivilstand (zivilstand_id, code, sortierung) values (3, null, 3);
insert into zivilstand_bez (zivilstand_id, sprache_id, bezeichnung) values (3, 1, 'verwitwet');
insert into zivilstand_bez (zivilstand_id, sprache_id, bezeichnung) values (3, 2, 'veuf/veuve');
insert into zivilstand_bez (zivilstand_id, sprache_id, bezeichnung) values (3, 3, 'vedovo/a');
insert into zivilstand (zivilstand_id, code, sortierung) values (4, null, 4);
insert into zivilstand_bez (zivilstand_id, sprache_id, bezeichnung) values (4, 1, 'geschieden');
insert into zivilstand_bez (zivilstand_id, sprache_id, bezeichnung) values (4, 2, 'divorcé(e)');
insert into zivilstand_bez (zivilstand_id, sprache_id, bezeichnung) values (4, 3, 'divorziato/a');
insert into zivilstand (zivilstand_id, code, sortierung) values (6, null, 5);
insert into zivilstand_bez (zivilstand_id, sprache_id, bezeichnung) values (6, 1, 'in eingetragener Partnerschaft');
insert into zivilstand_bez (zivilstand_id, sprache_id, bezeichnung) values (6, 2, 'lié(e) par un partenariat enregistré');
insert into zivilstand_bez (zivilstand_id, sprache_id, bezeichnung) values (6, 3, 'in unione domestica registrata');
insert into getrennt (getrennt_id, code, sortierung) values (1, null, 1);
insert into getrennt_bez (getrennt_id, sprache_id, bezeichnung) values (1, 1, 'getrennt lebend');
insert into getrennt_bez (getrennt_id, sprache_id, bezeichnung) values (1, 2, 'séparé(e)');
insert into getrennt_bez (getrennt_id, sprache_id, bezeichnung) values (1, 3, 'separato/a');
insert into getrennt (getrennt_id, code, sortierung) values (2, null, 2);
insert into getrennt_bez (getrennt_id, sprache_id, bezeichnung) values (2, 1, 'nicht getrennt lebend');
insert into getrennt_bez (getrennt_id, sprache_id, bezeichnung) values (2, 2, 'non séparé(e)');
insert into getrennt_bez (getrennt_id, sprache_id, bezeichnung) values (2, 3, 'non separato/a');
insert into aufenthaltsstatus (aufenthaltsstatus_id, code, sortierung) values (1, null, 1);
insert into aufenthaltsstatus_bez (aufenthaltsstatus_id, sprache_id, bezeichnung) values (1, 1, 'Schweizer/in');
insert into aufenthaltsstatus_bez (aufenthaltsstatus_id, sprache_id, bezeichnung) values (1, 2, 'Suisse/Suissesse');
insert into aufenthaltsstatus_bez (aufenthaltsstatus_id, sprache_id, bezeichnung) values (1, 3, 'Svizzero/a');
insert into aufenthaltsstatus (aufenthaltsstatus_id, code, sortierung) values (2, 'C', 2);
insert into aufenthaltsstatus_bez (aufenthaltsstatus_id, sprache_id, bezeichnung) values (2, 1, 'Niederlassungsbewilligung (C)');
insert into aufenthaltsstatus_bez (aufenthaltsstatus_id, sprache_id, bezeichnung) values (2, 2, 'Permis d''établissement (C)');
insert into aufenthaltsstatus_bez (aufenthaltsstatus_id, sprache_id, bezeichnung) values (2, 3, 'Permesso di domicilio (C)');
insert into aufenthaltsstatus (aufenthaltsstatus_id, code, sortierung) values (3, 'B', 3);
insert into aufenthaltsstatus_bez (aufenthaltsstatus_id, sprache_id, bezeichnung) values (3, 1, 'Aufenthaltsbewilligung (B)');
insert into aufenthaltsstatus_bez (aufenthaltsstatus_id, sprache_id, bezeichnung) values (3, 2, 'Permis de séjour (B)');
insert into aufenthaltsstatus_bez (aufenthaltsstatus_id, sprache_id, bezeichnung) values (3, 3, 'Permesso di dimora (B)');
insert into aufenthaltsstatus (aufenthaltsstatus_id, code, sortierung) values (4, 'L', 4);
insert into aufenthaltsstatus_bez (aufenthaltsstatus_id, sprache_id, bezeichnung) values (4, 1, 'Kurzaufenthaltsbewilligung (L)');
insert into aufenthaltsstatus_bez (aufenthaltsstatus_id, sprache_id, bezeichnung) values (4, 2, 'Autorisation de courte durée (L)');
insert into aufenthaltsstatus_bez (aufenthaltsstatus_id, sprache_id, bezeichnung) values (4, 3, 'Permesso di soggiorno di breve durata (L)');
insert into aufenthaltsstatus (aufenthaltsstatus_id, code, sortierung) values (5, 'F', 5);
insert into aufenthaltsstatus_bez (aufenthaltsstatus_id, sprache_id, bezeichnung) values (5, 1, 'Vorläufig Aufgenommene (F)');
insert into aufenthaltsstatus_bez (aufenthaltsstatus_id, sprache_id, bezeichnung) values (5, 2, 'Admission provisoire (F)');
insert into aufenthaltsstatus_bez (aufenthaltsstatus_id, sprache_id, bezeichnung) values (5, 3, 'Ammissione provvisoria (F)');
insert into aufenthaltsstatus (aufenthaltsstatus_id, code, sortierung) values (6, 'N', 6);
insert into aufenthaltsstatus_bez (aufenthaltsstatus_id, sprache_id, bezeichnung) values (6, 1, 'Asylsuchende (N)');
insert into aufenthaltsstatus_bez (aufenthaltsstatus_id, sprache_id, bezeichnung) values (6, 2, 'Requérant d''asile (N)');
insert into aufenthaltsstatus_bez (aufenthaltsstatus_id, sprache_id, bezeichnung) values (6, 3, 'Richiedente l''asilo (N)');
insert into verwandtschaftsgrad (verwandtschaftsgrad_id, code, sortierung) values (1, null, 1);
insert into verwandtschaftsgrad_bez (verwandtschaftsgrad_id, sprache_id, bezeichnung) values (1, 1, 'Ehepartner/in');
insert into verwandtschaftsgrad_bez (verwandtschaftsgrad_id, sprache_id, bezeichnung) values (1, 2, 'Conjoint(e)');
insert into verwandtschaftsgrad_bez (verwandtschaftsgrad_id, sprache_id, bezeichnung) values (1, 3, 'Coniuge');
insert into verwandtschaftsgrad (verwandtschaftsgrad_id, code, sortierung) values (2, null, 2);
insert into verwandtschaftsgrad_bez (verwandtschaftsgrad_id, sprache_id, bezeichnung) values (2, 1, 'Kind');
insert into verwandtschaftsgrad_bez (verwandtschaftsgrad_id, sprache_id, bezeichnung) values (2, 2, 'Enfant');
insert into verwandtschaftsgrad_bez (verwandtschaftsgrad_id, sprache_id, bezeichnung) values (2, 3, 'Figlio/a');
insert into verwandtschaftsgrad (verwandtschaftsgrad_id, code, sortierung) values (3, null, 3);
insert into verwandtschaftsgrad_bez (verwandtschaftsgrad_id, sprache_id, bezeichnung) values (3, 1, 'Elternteil');
insert into verwandtschaftsgrad_bez (verwandtschaftsgrad_id, sprache_id, bezeichnung) values (3, 2, 'Parent');
insert into verwandtschaftsgrad_bez (verwandtschaftsgrad_id, sprache_id, bezeichnung) values (3, 3, 'Genitore');
insert into verwandtschaftsgrad (verwandtschaftsgrad_id, code, sortierung) values (4, null, 4);
insert into verwandtschaftsgrad_bez (verwandtschaftsgrad_id, sprache_id, bezeichnung) values (4, 1, 'Geschwister');
insert into verwandtschaftsgrad_bez (verwandtschaftsgrad_id, sprache_id, bezeichnung) values (4, 2, 'Frère/sœur');
insert into verwandtschaftsgrad_bez (verwandtschaftsgrad_id, sprache_id, bezeichnung) values (4, 3, 'Fratello/sorella');
insert into verwandtschaftsgrad (verwandtschaftsgrad_id, code, sortierung) values (5, null, 5);
insert into verwandtschaftsgrad_bez (verwandtschaftsgrad_id, sprache_id, bezeichnung) values (5, 1, 'andere Verwandte');
insert into verwandtschaftsgrad_bez (verwandtschaftsgrad_id, sprache_id, bezeichnung) values (5, 2, 'autre parent');
insert into verwandtschaftsgrad_bez (verwandtschaftsgrad_id, sprache_id, bezeichnung) values (5, 3, 'altro parente');
insert into verwandtschaftsgrad (verwandtschaftsgrad_id, code, sortierung) values (6, null, 6);
insert into verwandtschaftsgrad_bez (verwandtschaftsgrad_id, sprache_id, bezeichnung) values (6, 1, 'nicht verwandt');
insert into verwandtschaftsgrad_bez (verwandtschaftsgrad_id, sprache_id, bezeichnung) values (6, 2, 'sans lien de parenté');
insert into verwandtschaftsgrad_bez (verwandtschaftsgrad_id, sprache_id, bezeichnung) values (6, 3, 'non imparentato/a');
insert into land (land_id, code, sortierung) values (8100, 'CHE', 1);
insert into land_bez (land_id, sprache_id, bezeichnung) values (8100, 1, 'Schweiz');
insert into land_bez (land_id, sprache_id, bezeichnung) values (8100, 2, 'Suisse');
insert into land_bez (land_id, sprache_id, bezeichnung) values (8100, 3, 'Svizzera');
insert into land (land_id, code, sortierung) values (8207, 'DEU', 2);
insert into land_bez (land_id, sprache_id, bezeichnung) values (8207, 1, 'Deutschland');
insert into land_bez (land_id, sprache_id, bezeichnung) values (8207, 2, 'Allemagne');
insert into land_bez (land_id, sprache_id, bezeichnung) values (8207, 3, 'Germania');
insert into land (land_id, code, sortierung) values (8212, 'FRA', 3);
insert into land_bez (land_id, sprache_id, bezeichnung) values (8212, 1, 'Frankreich');
insert into land_bez (land_id, sprache_id, bezeichnung) values (8212, 2, 'France');
insert into land_bez (land_id, sprache_id, bezeichnung) values (8212, 3, 'Francia');
insert into land (land_id, code, sortierung) values (8218, 'ITA', 4);
insert into land_bez (land_id, sprache_id, bezeichnung) values (8218, 1, 'Italien');
insert into land_bez (land_id, sprache_id, bezeichnung) values (8218, 2, 'Italie');
insert into land_bez (land_id, sprache_id, bezeichnung) values (8218, 3, 'Italia');
insert into land (land_id, code, sortierung) values (8229, 'AUT', 5);
insert into land_bez (land_id, sprache_id, bezeichnung) values (8229, 1, 'Österreich');
insert into land_bez (land_id, sprache_id, bezeichnung) values (8229, 2, 'Autriche');
insert into land_bez (land_id, sprache_id, bezeichnung) values (8229, 3, 'Austria');
insert into land (land_id, code, sortierung) values (8231, 'PRT', 6);
insert into land_bez (land_id, sprache_id, bezeichnung) values (8231, 1, 'Portugal');
insert into land_bez (land_id, sprache_id, bezeichnung) values (8231, 2, 'Portugal');
insert into land_bez (land_id, sprache_id, bezeichnung) values (8231, 3, 'Portogallo');
insert into land (land_id, code, sortierung) values (8236, 'ESP', 7);
insert into land_bez (land_id, sprache_id, bezeichnung) values (8236, 1, 'Spanien');
insert into land_bez (land_id, sprache_id, bezeichnung) values (8236, 2, 'Espagne');
insert into land_bez (land_id, sprache_id, bezeichnung) values (8236, 3, 'Spagna');
insert into land (land_id, code, sortierung) values (8239, 'TUR', 8);
insert into land_bez (land_id, sprache_id, bezeichnung) values (8239, 1, 'Türkei');
insert into land_bez (land_id, sprache_id, bezeichnung) values (8239, 2, 'Turquie');
insert into land_bez (land_id, sprache_id, bezeichnung) values (8239, 3, 'Turchia');
insert into kanton (kanton_id, code, sortierung) values (1, 'ZH', 1);
insert into kanton_bez (kanton_id, sprache_id, bezeichnung) values (1, 1, 'Zürich');
insert into kanton_bez (kanton_id, sprache_id, bezeichnung) values (1, 2, 'Zurich');
insert into kanton_bez (kanton_id, sprache_id, bezeichnung) values (1, 3, 'Zurigo');
insert into kanton (kanton_id, code, sortierung) values (2, 'BE', 2);
insert into kanton_bez (kanton_id, sprache_id, bezeichnung) values (2, 1, 'Bern');
insert into kanton_bez (kanton_id, sprache_id, bezeichnung) values (2, 2, 'Berne');
insert into kanton_bez (kanton_id, sprache_id, bezeichnung) values (2, 3, 'Berna');
insert into kanton (kanton_id, code, sortierung) values (3, 'LU', 3);
insert into kanton_bez (kanton_id, sprache_id, bezeichnung) values (3, 1, 'Luzern');
insert into kanton_bez (kanton_id, sprache_id, bezeichnung) values (3, 2, 'Lucerne');
insert into kanton_bez (kanton_id, sprache_id, bezeichnung) values (3, 3, 'Lucerna');
insert into kanton (kanton_id, code, sortierung) values (12, 'BS', 4);
insert into kanton_bez (kanton_id, sprache_id, bezeichnung) values (12, 1, 'Basel-Stadt');
insert into kanton_bez (kanton_id, sprache_id, bezeichnung) values (12, 2, 'Bâle-Ville');
insert into kanton_bez (kanton_id, sprache_id, bezeichnung) values (12, 3, 'Basilea Città');
insert into kanton (kanton_id, code, sortierung) values (17, 'SG', 5);
insert into kanton_bez (kanton_id, sprache_id, bezeichnung) values (17, 1, 'St. Gallen');
insert into kanton_bez (kanton_id, sprache_id, bezeichnung) values (17, 2, 'Saint-Gall');
insert into kanton_bez (kanton_id, sprache_id, bezeichnung) values (17, 3, 'San Gallo');
insert into kanton (kanton_id, code, sortierung) values (21, 'TI', 6);
insert into kanton_bez (kanton_id, sprache_id, bezeichnung) values (21, 1, 'Tessin');
insert into kanton_bez (kanton_id, sprache_id, bezeichnung) values (21, 2, 'Tessin');
insert into kanton_bez (kanton_id, sprache_id, bezeichnung) values (21, 3, 'Ticino');
insert into kanton (kanton_id, code, sortierung) values (22, 'VD', 7);
insert into kanton_bez (kanton_id, sprache_id, bezeichnung) values (22, 1, 'Waadt');
insert into kanton_bez (kanton_id, sprache_id, bezeichnung) values (22, 2, 'Vaud');
insert into kanton_bez (kanton_id, sprache_id, bezeichnung) values (22, 3, 'Vaud');
insert into kanton (kanton_id, code, sortierung) values (25, 'GE', 8);
insert into kanton_bez (kanton_id, sprache_id, bezeichnung) values (25, 1, 'Genf');
insert into kanton_bez (kanton_id, sprache_id, bezeichnung) values (25, 2, 'Genève');
insert into kanton_bez (kanton_id, sprache_id, bezeichnung) values (25, 3, 'Ginevra');
insert into sh_leistungsklasse (sh_leistungsklasse_id, code, sortierung, b_aktiv_wbsl) values (1, 'SH', 1, 0);
insert into sh_leistungsklasse_bez (sh_leistungsklasse_id, sprache_id, bezeichnung, abkuerzung) values (1, 1, 'Sozialhilfe', 'SH');
insert into sh_leistungsklasse_bez (sh_leistungsklasse_id, sprache_id, bezeichnung, abkuerzung) values (1, 2, 'Aide sociale', 'AS');
insert into sh_leistungsklasse_bez (sh_leistungsklasse_id, sprache_id, bezeichnung, abkuerzung) values (1, 3, 'Aiuto sociale', 'AS');
insert into sh_leistungsklasse (sh_leistungsklasse_id, code, sortierung, b_aktiv, b_aktiv_wbsl) values (2, 'ALBV', 2, 0, 1);
insert into sh_leistungsklasse_bez (sh_leistungsklasse_id, sprache_id, bezeichnung, abkuerzung) values (2, 1, 'Alimentenbevorschussung', 'ALBV');
insert into sh_leistungsklasse_bez (sh_leistungsklasse_id, sprache_id, bezeichnung, abkuerzung) values (2, 2, 'Avances sur pensions alimentaires', 'AVPA');
insert into sh_leistungsklasse_bez (sh_leistungsklasse_id, sprache_id, bezeichnung, abkuerzung) values (2, 3, 'Anticipo alimenti', 'AA');
insert into sh_leistungsart (sh_leistungsart_id, code, sortierung, sh_leistungsklasse_id, leistungsfilter_id) values (1, null, 1, 1, 1);
insert into sh_leistungsart_bez (sh_leistungsart_id, sprache_id, bezeichnung) values (1, 1, 'Wirtschaftliche Sozialhilfe');
insert into sh_leistungsart_bez (sh_leistungsart_id, sprache_id, bezeichnung) values (1, 2, 'Aide sociale économique');
insert into sh_leistungsart_bez (sh_leistungsart_id, sprache_id, bezeichnung) values (1, 3, 'Aiuto sociale economico');
insert into sh_leistungsart (sh_leistungsart_id, code, sortierung, sh_leistungsklasse_id) values (25, null, 2, 2);
insert into sh_leistungsart_bez (sh_leistungsart_id, sprache_id, bezeichnung) values (25, 1, 'Alimentenbevorschussung');
insert into sh_leistungsart_bez (sh_leistungsart_id, sprache_id, bezeichnung) values (25, 2, 'Avances sur pensions alimentaires');
insert into sh_leistungsart_bez (sh_leistungsart_id, sprache_id, bezeichnung) values (25, 3, 'Anticipo alimenti');
insert into neubezuegerrecord (neubezuegerrecord_id, code, sortierung) values (0, null, 1);
insert into neubezuegerrecord_bez (neubezuegerrecord_id, sprache_id, bezeichnung) values (0, 1, 'Nein');
insert into neubezuegerrecord_bez (neubezuegerrecord_id, sprache_id, bezeichnung) values (0, 2, 'Non');
insert into neubezuegerrecord_bez (neubezuegerrecord_id, sprache_id, bezeichnung) values (0, 3, 'No');
insert into neubezuegerrecord (neubezuegerrecord_id, code, sortierung) values (1, null, 2);
insert into neubezuegerrecord_bez (neubezuegerrecord_id, sprache_id, bezeichnung) values (1, 1, 'Ja');
insert into neubezuegerrecord_bez (neubezuegerrecord_id, sprache_id, bezeichnung) values (1, 2, 'Oui');
insert into neubezuegerrecord_bez (neubezuegerrecord_id, sprache_id, bezeichnung) values (1, 3, 'Sì');
insert into antragsart (antragsart_id, code, sortierung) values (1, null, 1);
insert into antragsart_bez (antragsart_id, sprache_id, bezeichnung) values (1, 1, 'Erstgesuch');
insert into antragsart_bez (antragsart_id, sprache_id, bezeichnung) values (1, 2, 'Première demande');
insert into antragsart_bez (antragsart_id, sprache_id, bezeichnung) values (1, 3, 'Prima domanda');
insert into antragsart (antragsart_id, code, sortierung) values (2, null, 2);
insert into antragsart_bez (antragsart_id, sprache_id, bezeichnung) values (2, 1, 'Wiederaufnahme');
insert into antragsart_bez (antragsart_id, sprache_id, bezeichnung) values (2, 2, 'Réouverture');
insert into antragsart_bez (antragsart_id, sprache_id, bezeichnung) values (2, 3, 'Riapertura');
insert into antwort (antwort_id, code, sortierung) values (1, null, 1);
insert into antwort_bez (antwort_id, sprache_id, bezeichnung) values (1, 1, 'Ja');
insert into antwort_bez (antwort_id, sprache_id, bezeichnung) values (1, 2, 'Oui');
insert into antwort_bez (antwort_id, sprache_id, bezeichnung) values (1, 3, 'Sì');
insert into antwort (antwort_id, code, sortierung) values (2, null, 2);
insert into antwort_bez (antwort_id, sprache_id, bezeichnung) values (2, 1, 'Nein');
insert into antwort_bez (antwort_id, sprache_id, bezeichnung) values (2, 2, 'Non');
insert into antwort_bez (antwort_id, sprache_id, bezeichnung) values (2, 3, 'No');
insert into antwort1 (antwort1_id, code, sortierung) values (1, null, 1);
insert into antwort1_bez (antwort1_id, sprache_id, bezeichnung) values (1, 1, 'Ja');
insert into antwort1_bez (antwort1_id, sprache_id, bezeichnung) values (1, 2, 'Oui');
insert into antwort1_bez (antwort1_id, sprache_id, bezeichnung) values (1, 3, 'Sì');
insert into antwort1 (antwort1_id, code, sortierung) values (2, null, 2);
insert into antwort1_bez (antwort1_id, sprache_id, bezeichnung) values (2, 1, 'Nein');
insert into antwort1_bez (antwort1_id, sprache_id, bezeichnung) values (2, 2, 'Non');
insert into antwort1_bez (antwort1_id, sprache_id, bezeichnung) values (2, 3, 'No');
insert into antwort1 (antwort1_id, code, sortierung) values (3, null, 3);
insert into antwort1_bez (antwort1_id, sprache_id, bezeichnung) values (3, 1, 'in Abklärung');
insert into antwort1_bez (antwort1_id, sprache_id, bezeichnung) values (3, 2, 'en cours d''examen');
insert into antwort1_bez (antwort1_id, sprache_id, bezeichnung) values (3, 3, 'in accertamento');
insert into antwort2 (antwort2_id, code, sortierung) values (1, null, 1);
insert into antwort2_bez (antwort2_id, sprache_id, bezeichnung) values (1, 1, 'Ja');
insert into antwort2_bez (antwort2_id, sprache_id, bezeichnung) values (1, 2, 'Oui');
insert into antwort2_bez (antwort2_id, sprache_id, bezeichnung) values (1, 3, 'Sì');
insert into antwort2 (antwort2_id, code, sortierung) values (2, null, 2);
insert into antwort2_bez (antwort2_id, sprache_id, bezeichnung) values (2, 1, 'Nein');
insert into antwort2_bez (antwort2_id, sprache_id, bezeichnung) values (2, 2, 'Non');
insert into antwort2_bez (antwort2_id, sprache_id, bezeichnung) values (2, 3, 'No');
insert into antwort2 (antwort2_id, code, sortierung) values (3, null, 3);
insert into antwort2_bez (antwort2_id, sprache_id, bezeichnung) values (3, 1, 'unbekannt');
insert into antwort2_bez (antwort2_id, sprache_id, bezeichnung) values (3, 2, 'inconnu');
insert into antwort2_bez (antwort2_id, sprache_id, bezeichnung) values (3, 3, 'sconosciuto');
insert into antwort4 (antwort4_id, code, sortierung) values (1, null, 1);
insert into antwort4_bez (antwort4_id, sprache_id, bezeichnung) values (1, 1, 'Ja');
insert into antwort4_bez (antwort4_id, sprache_id, bezeichnung) values (1, 2, 'Oui');
insert into antwort4_bez (antwort4_id, sprache_id, bezeichnung) values (1, 3, 'Sì');
insert into antwort4 (antwort4_id, code, sortierung) values (2, null, 2);
insert into antwort4_bez (antwort4_id, sprache_id, bezeichnung) values (2, 1, 'Nein');
insert into antwort4_bez (antwort4_id, sprache_id, bezeichnung) values (2, 2, 'Non');
insert into antwort4_bez (antwort4_id, sprache_id, bezeichnung) values (2, 3, 'No');
insert into antwort4 (antwort4_id, code, sortierung) values (3, null, 3);
insert into antwort4_bez (antwort4_id, sprache_id, bezeichnung) values (3, 1, 'unbekannt');
insert into antwort4_bez (antwort4_id, sprache_id, bezeichnung) values (3, 2, 'inconnu');
insert into antwort4_bez (antwort4_id, sprache_id, bezeichnung) values (3, 3, 'sconosciuto');
insert into ausbildung (ausbildung_id, code, sortierung) values (1, null, 1);
insert into ausbildung_bez (ausbildung_id, sprache_id, bezeichnung) values (1, 1, 'keine abgeschlossene Ausbildung');
insert into ausbildung_bez (ausbildung_id, sprache_id, bezeichnung) values (1, 2, 'aucune formation achevée');
insert into ausbildung_bez (ausbildung_id, sprache_id, bezeichnung) values (1, 3, 'nessuna formazione conclusa');
insert into ausbildung (ausbildung_id, code, sortierung) values (2, null, 2);
insert into ausbildung_bez (ausbildung_id, sprache_id, bezeichnung) values (2, 1, 'obligatorische Schule');
insert into ausbildung_bez (ausbildung_id, sprache_id, bezeichnung) values (2, 2, 'scolarité obligatoire');
insert into ausbildung_bez (ausbildung_id, sprache_id, bezeichnung) values (2, 3, 'scuola dell''obbligo');
insert into ausbildung (ausbildung_id, code, sortierung) values (3, null, 3);
insert into ausbildung_bez (ausbildung_id, sprache_id, bezeichnung) values (3, 1, 'Berufslehre');
insert into ausbildung_bez (ausbildung_id, sprache_id, bezeichnung) values (3, 2, 'apprentissage');
insert into ausbildung_bez (ausbildung_id, sprache_id, bezeichnung) values (3, 3, 'tirocinio');
insert into ausbildung (ausbildung_id, code, sortierung) values (4, null, 4);
insert into ausbildung_bez (ausbildung_id, sprache_id, bezeichnung) values (4, 1, 'Maturität');
insert into ausbildung_bez (ausbildung_id, sprache_id, bezeichnung) values (4, 2, 'maturité');
insert into ausbildung_bez (ausbildung_id, sprache_id, bezeichnung) values (4, 3, 'maturità');
insert into ausbildung (ausbildung_id, code, sortierung) values (5, null, 5);
insert into ausbildung_bez (ausbildung_id, sprache_id, bezeichnung) values (5, 1, 'Hochschule');
insert into ausbildung_bez (ausbildung_id, sprache_id, bezeichnung) values (5, 2, 'haute école');
insert into ausbildung_bez (ausbildung_id, sprache_id, bezeichnung) values (5, 3, 'scuola universitaria');
insert into beendigungsgrund (beendigungsgrund_id, code, sortierung) values (1, null, 1);
insert into beendigungsgrund_bez (beendigungsgrund_id, sprache_id, bezeichnung) values (1, 1, 'Existenzsicherung durch Erwerbseinkommen');
insert into beendigungsgrund_bez (beendigungsgrund_id, sprache_id, bezeichnung) values (1, 2, 'Minimum vital assuré par un revenu d''activité');
insert into beendigungsgrund_bez (beendigungsgrund_id, sprache_id, bezeichnung) values (1, 3, 'Minimo vitale garantito dal reddito da lavoro');
insert into beendigungsgrund (beendigungsgrund_id, code, sortierung) values (2, null, 2);
insert into beendigungsgrund_bez (beendigungsgrund_id, sprache_id, bezeichnung) values (2, 1, 'Existenzsicherung durch Sozialversicherungsleistungen');
insert into beendigungsgrund_bez (beendigungsgrund_id, sprache_id, bezeichnung) values (2, 2, 'Minimum vital assuré par des assurances sociales');
insert into beendigungsgrund_bez (beendigungsgrund_id, sprache_id, bezeichnung) values (2, 3, 'Minimo vitale garantito dalle assicurazioni sociali');
insert into beendigungsgrund (beendigungsgrund_id, code, sortierung) values (3, null, 3);
insert into beendigungsgrund_bez (beendigungsgrund_id, sprache_id, bezeichnung) values (3, 1, 'Wegzug');
insert into beendigungsgrund_bez (beendigungsgrund_id, sprache_id, bezeichnung) values (3, 2, 'Départ');
insert into beendigungsgrund_bez (beendigungsgrund_id, sprache_id, bezeichnung) values (3, 3, 'Partenza');
insert into beendigungsgrund (beendigungsgrund_id, code, sortierung) values (4, null, 4);
insert into beendigungsgrund_bez (beendigungsgrund_id, sprache_id, bezeichnung) values (4, 1, 'Tod');
insert into beendigungsgrund_bez (beendigungsgrund_id, sprache_id, bezeichnung) values (4, 2, 'Décès');
insert into beendigungsgrund_bez (beendigungsgrund_id, sprache_id, bezeichnung) values (4, 3, 'Decesso');
insert into beendigungsgrund (beendigungsgrund_id, code, sortierung) values (5, null, 5);
insert into beendigungsgrund_bez (beendigungsgrund_id, sprache_id, bezeichnung) values (5, 1, 'Kontaktabbruch');
insert into beendigungsgrund_bez (beendigungsgrund_id, sprache_id, bezeichnung) values (5, 2, 'Rupture du contact');
insert into beendigungsgrund_bez (beendigungsgrund_id, sprache_id, bezeichnung) values (5, 3, 'Interruzione del contatto');
insert into beruf (beruf_id, code, sortierung) values ('0', null, 1);
insert into beruf_bez (beruf_id, sprache_id, bezeichnung) values ('0', 1, 'kein Beruf');
insert into beruf_bez (beruf_id, sprache_id, bezeichnung) values ('0', 2, 'aucune profession');
insert into beruf_bez (beruf_id, sprache_id, bezeichnung) values ('0', 3, 'nessuna professione');
insert into beruf (beruf_id, code, sortierung) values ('1', null, 2);
insert into beruf_bez (beruf_id, sprache_id, bezeichnung) values ('1', 1, 'Kaufmann/Kauffrau');
insert into beruf_bez (beruf_id, sprache_id, bezeichnung) values ('1', 2, 'employé(e) de commerce');
insert into beruf_bez (beruf_id, sprache_id, bezeichnung) values ('1', 3, 'impiegato/a di commercio');
insert into beruf (beruf_id, code, sortierung) values ('2', null, 3);
insert into beruf_bez (beruf_id, sprache_id, bezeichnung) values ('2', 1, 'Koch/Köchin');
insert into beruf_bez (beruf_id, sprache_id, bezeichnung) values ('2', 2, 'cuisinier/cuisinière');
insert into beruf_bez (beruf_id, sprache_id, bezeichnung) values ('2', 3, 'cuoco/a');
insert into beruf (beruf_id, code, sortierung) values ('3', null, 4);
insert into beruf_bez (beruf_id, sprache_id, bezeichnung) values ('3', 1, 'Maurer/in');
insert into beruf_bez (beruf_id, sprache_id, bezeichnung) values ('3', 2, 'maçon(ne)');
insert into beruf_bez (beruf_id, sprache_id, bezeichnung) values ('3', 3, 'muratore/muratrice');
insert into branche (branche_id, code, sortierung) values (1, null, 1);
insert into branche_bez (branche_id, sprache_id, bezeichnung) values (1, 1, 'Landwirtschaft');
insert into branche_bez (branche_id, sprache_id, bezeichnung) values (1, 2, 'Agriculture');
insert into branche_bez (branche_id, sprache_id, bezeichnung) values (1, 3, 'Agricoltura');
insert into branche (branche_id, code, sortierung) values (2, null, 2);
insert into branche_bez (branche_id, sprache_id, bezeichnung) values (2, 1, 'Industrie');
insert into branche_bez (branche_id, sprache_id, bezeichnung) values (2, 2, 'Industrie');
insert into branche_bez (branche_id, sprache_id, bezeichnung) values (2, 3, 'Industria');
insert into branche (branche_id, code, sortierung) values (3, null, 3);
insert into branche_bez (branche_id, sprache_id, bezeichnung) values (3, 1, 'Baugewerbe');
insert into branche_bez (branche_id, sprache_id, bezeichnung) values (3, 2, 'Construction');
insert into branche_bez (branche_id, sprache_id, bezeichnung) values (3, 3, 'Edilizia');
insert into branche (branche_id, code, sortierung) values (4, null, 4);
insert into branche_bez (branche_id, sprache_id, bezeichnung) values (4, 1, 'Handel');
insert into branche_bez (branche_id, sprache_id, bezeichnung) values (4, 2, 'Commerce');
insert into branche_bez (branche_id, sprache_id, bezeichnung) values (4, 3, 'Commercio');
insert into branche (branche_id, code, sortierung) values (5, null, 5);
insert into branche_bez (branche_id, sprache_id, bezeichnung) values (5, 1, 'Gastgewerbe');
insert into branche_bez (branche_id, sprache_id, bezeichnung) values (5, 2, 'Hôtellerie et restauration');
insert into branche_bez (branche_id, sprache_id, bezeichnung) values (5, 3, 'Alberghi e ristoranti');
insert into branche (branche_id, code, sortierung) values (6, null, 6);
insert into branche_bez (branche_id, sprache_id, bezeichnung) values (6, 1, 'Gesundheits- und Sozialwesen');
insert into branche_bez (branche_id, sprache_id, bezeichnung) values (6, 2, 'Santé et action sociale');
insert into branche_bez (branche_id, sprache_id, bezeichnung) values (6, 3, 'Sanità e servizi sociali');
insert into beschaeftigungsgrad (beschaeftigungsgrad_id, code, sortierung) values (1, null, 1);
insert into beschaeftigungsgrad_bez (beschaeftigungsgrad_id, sprache_id, bezeichnung) values (1, 1, 'Vollzeit (90% und mehr)');
insert into beschaeftigungsgrad_bez (beschaeftigungsgrad_id, sprache_id, bezeichnung) values (1, 2, 'Plein temps (90% et plus)');
insert into beschaeftigungsgrad_bez (beschaeftigungsgrad_id, sprache_id, bezeichnung) values (1, 3, 'Tempo pieno (90% e più)');
insert into beschaeftigungsgrad (beschaeftigungsgrad_id, code, sortierung) values (2, null, 2);
insert into beschaeftigungsgrad_bez (beschaeftigungsgrad_id, sprache_id, bezeichnung) values (2, 1, 'Teilzeit (50-89%)');
insert into beschaeftigungsgrad_bez (beschaeftigungsgrad_id, sprache_id, bezeichnung) values (2, 2, 'Temps partiel (50-89%)');
insert into beschaeftigungsgrad_bez (beschaeftigungsgrad_id, sprache_id, bezeichnung) values (2, 3, 'Tempo parziale (50-89%)');
insert into beschaeftigungsgrad (beschaeftigungsgrad_id, code, sortierung) values (3, null, 3);
insert into beschaeftigungsgrad_bez (beschaeftigungsgrad_id, sprache_id, bezeichnung) values (3, 1, 'Teilzeit (unter 50%)');
insert into beschaeftigungsgrad_bez (beschaeftigungsgrad_id, sprache_id, bezeichnung) values (3, 2, 'Temps partiel (moins de 50%)');
insert into beschaeftigungsgrad_bez (beschaeftigungsgrad_id, sprache_id, bezeichnung) values (3, 3, 'Tempo parziale (meno del 50%)');
insert into teilzeit_grund (teilzeit_grund_id, code, sortierung) values (1, null, 1);
insert into teilzeit_grund_bez (teilzeit_grund_id, sprache_id, bezeichnung) values (1, 1, 'keine Vollzeitstelle gefunden');
insert into teilzeit_grund_bez (teilzeit_grund_id, sprache_id, bezeichnung) values (1, 2, 'pas trouvé de poste à plein temps');
insert into teilzeit_grund_bez (teilzeit_grund_id, sprache_id, bezeichnung) values (1, 3, 'nessun posto a tempo pieno trovato');
insert into teilzeit_grund (teilzeit_grund_id, code, sortierung) values (2, null, 2);
insert into teilzeit_grund_bez (teilzeit_grund_id, sprache_id, bezeichnung) values (2, 1, 'Kinderbetreuung');
insert into teilzeit_grund_bez (teilzeit_grund_id, sprache_id, bezeichnung) values (2, 2, 'garde d''enfants');
insert into teilzeit_grund_bez (teilzeit_grund_id, sprache_id, bezeichnung) values (2, 3, 'custodia dei figli');
insert into teilzeit_grund (teilzeit_grund_id, code, sortierung) values (3, null, 3);
insert into teilzeit_grund_bez (teilzeit_grund_id, sprache_id, bezeichnung) values (3, 1, 'Gesundheit');
insert into teilzeit_grund_bez (teilzeit_grund_id, sprache_id, bezeichnung) values (3, 2, 'santé');
insert into teilzeit_grund_bez (teilzeit_grund_id, sprache_id, bezeichnung) values (3, 3, 'salute');
insert into teilzeit_grund (teilzeit_grund_id, code, sortierung) values (4, null, 4);
insert into teilzeit_grund_bez (teilzeit_grund_id, sprache_id, bezeichnung) values (4, 1, 'Ausbildung');
insert into teilzeit_grund_bez (teilzeit_grund_id, sprache_id, bezeichnung) values (4, 2, 'formation');
insert into teilzeit_grund_bez (teilzeit_grund_id, sprache_id, bezeichnung) values (4, 3, 'formazione');
insert into anz_arbeitslos_3j (anz_arbeitslos_3j_id, code, sortierung) values (0, null, 1);
insert into anz_arbeitslos_3j_bez (anz_arbeitslos_3j_id, sprache_id, bezeichnung) values (0, 1, 'nie');
insert into anz_arbeitslos_3j_bez (anz_arbeitslos_3j_id, sprache_id, bezeichnung) values (0, 2, 'jamais');
insert into anz_arbeitslos_3j_bez (anz_arbeitslos_3j_id, sprache_id, bezeichnung) values (0, 3, 'mai');
insert into anz_arbeitslos_3j (anz_arbeitslos_3j_id, code, sortierung) values (1, null, 2);
insert into anz_arbeitslos_3j_bez (anz_arbeitslos_3j_id, sprache_id, bezeichnung) values (1, 1, 'einmal');
insert into anz_arbeitslos_3j_bez (anz_arbeitslos_3j_id, sprache_id, bezeichnung) values (1, 2, 'une fois');
insert into anz_arbeitslos_3j_bez (anz_arbeitslos_3j_id, sprache_id, bezeichnung) values (1, 3, 'una volta');
insert into anz_arbeitslos_3j (anz_arbeitslos_3j_id, code, sortierung) values (2, null, 3);
insert into anz_arbeitslos_3j_bez (anz_arbeitslos_3j_id, sprache_id, bezeichnung) values (2, 1, 'zweimal');
insert into anz_arbeitslos_3j_bez (anz_arbeitslos_3j_id, sprache_id, bezeichnung) values (2, 2, 'deux fois');
insert into anz_arbeitslos_3j_bez (anz_arbeitslos_3j_id, sprache_id, bezeichnung) values (2, 3, 'due volte');
insert into anz_arbeitslos_3j (anz_arbeitslos_3j_id, code, sortierung) values (3, null, 4);
insert into anz_arbeitslos_3j_bez (anz_arbeitslos_3j_id, sprache_id, bezeichnung) values (3, 1, 'dreimal oder mehr');
insert into anz_arbeitslos_3j_bez (anz_arbeitslos_3j_id, sprache_id, bezeichnung) values (3, 2, 'trois fois ou plus');
insert into anz_arbeitslos_3j_bez (anz_arbeitslos_3j_id, sprache_id, bezeichnung) values (3, 3, 'tre volte o più');
insert into erwerbsituation (erwerbsituation_id, code, sortierung) values (1, null, 1);
insert into erwerbsituation_bez (erwerbsituation_id, sprache_id, bezeichnung) values (1, 1, 'erwerbstätig');
insert into erwerbsituation_bez (erwerbsituation_id, sprache_id, bezeichnung) values (1, 2, 'actif occupé');
insert into erwerbsituation_bez (erwerbsituation_id, sprache_id, bezeichnung) values (1, 3, 'occupato');
insert into erwerbsituation (erwerbsituation_id, code, sortierung) values (2, null, 2);
insert into erwerbsituation_bez (erwerbsituation_id, sprache_id, bezeichnung) values (2, 1, 'erwerbslos');
insert into erwerbsituation_bez (erwerbsituation_id, sprache_id, bezeichnung) values (2, 2, 'sans emploi');
insert into erwerbsituation_bez (erwerbsituation_id, sprache_id, bezeichnung) values (2, 3, 'disoccupato');
insert into erwerbsituation (erwerbsituation_id, code, sortierung) values (3, null, 3);
insert into erwerbsituation_bez (erwerbsituation_id, sprache_id, bezeichnung) values (3, 1, 'in Ausbildung');
insert into erwerbsituation_bez (erwerbsituation_id, sprache_id, bezeichnung) values (3, 2, 'en formation');
insert into erwerbsituation_bez (erwerbsituation_id, sprache_id, bezeichnung) values (3, 3, 'in formazione');
insert into erwerbsituation (erwerbsituation_id, code, sortierung) values (4, null, 4);
insert into erwerbsituation_bez (erwerbsituation_id, sprache_id, bezeichnung) values (4, 1, 'Hausarbeit / Familie');
insert into erwerbsituation_bez (erwerbsituation_id, sprache_id, bezeichnung) values (4, 2, 'travaux ménagers / famille');
insert into erwerbsituation_bez (erwerbsituation_id, sprache_id, bezeichnung) values (4, 3, 'lavori domestici / famiglia');
insert into erwerbsituation (erwerbsituation_id, code, sortierung) values (5, null, 5);
insert into erwerbsituation_bez (erwerbsituation_id, sprache_id, bezeichnung) values (5, 1, 'Rentner/in');
insert into erwerbsituation_bez (erwerbsituation_id, sprache_id, bezeichnung) values (5, 2, 'rentier/rentière');
insert into erwerbsituation_bez (erwerbsituation_id, sprache_id, bezeichnung) values (5, 3, 'pensionato/a');
insert into massnahme_grund (massnahme_grund_id, code, sortierung, massnahme_grund_klasse_id) values (1, null, 1, 1);
insert into massnahme_grund_bez (massnahme_grund_id, sprache_id, bezeichnung) values (1, 1, 'Beschäftigungsprogramm');
insert into massnahme_grund_bez (massnahme_grund_id, sprache_id, bezeichnung) values (1, 2, 'Programme d''occupation');
insert into massnahme_grund_bez (massnahme_grund_id, sprache_id, bezeichnung) values (1, 3, 'Programma occupazionale');
insert into massnahme_grund (massnahme_grund_id, code, sortierung, massnahme_grund_klasse_id) values (2, null, 2, 2);
insert into massnahme_grund_bez (massnahme_grund_id, sprache_id, bezeichnung) values (2, 1, 'Weiterbildung');
insert into massnahme_grund_bez (massnahme_grund_id, sprache_id, bezeichnung) values (2, 2, 'Formation continue');
insert into massnahme_grund_bez (massnahme_grund_id, sprache_id, bezeichnung) values (2, 3, 'Formazione continua');
insert into massnahme_grund (massnahme_grund_id, code, sortierung, massnahme_grund_klasse_id) values (3, null, 3, 3);
insert into massnahme_grund_bez (massnahme_grund_id, sprache_id, bezeichnung) values (3, 1, 'Betreuung von Angehörigen');
insert into massnahme_grund_bez (massnahme_grund_id, sprache_id, bezeichnung) values (3, 2, 'Prise en charge de proches');
insert into massnahme_grund_bez (massnahme_grund_id, sprache_id, bezeichnung) values (3, 3, 'Assistenza ai familiari');
insert into pfleger (pfleger_id, code, sortierung) values (1, null, 1);
insert into pfleger_bez (pfleger_id, sprache_id, bezeichnung) values (1, 1, 'Antragsteller/in');
insert into pfleger_bez (pfleger_id, sprache_id, bezeichnung) values (1, 2, 'Requérant(e)');
insert into pfleger_bez (pfleger_id, sprache_id, bezeichnung) values (1, 3, 'Richiedente');
insert into pfleger (pfleger_id, code, sortierung) values (2, null, 2);
insert into pfleger_bez (pfleger_id, sprache_id, bezeichnung) values (2, 1, 'andere Person im Haushalt');
insert into pfleger_bez (pfleger_id, sprache_id, bezeichnung) values (2, 2, 'autre personne du ménage');
insert into pfleger_bez (pfleger_id, sprache_id, bezeichnung) values (2, 3, 'altra persona dell''economia domestica');
insert into pfleger (pfleger_id, code, sortierung) values (3, null, 3);
insert into pfleger_bez (pfleger_id, sprache_id, bezeichnung) values (3, 1, 'Person ausserhalb des Haushalts');
insert into pfleger_bez (pfleger_id, sprache_id, bezeichnung) values (3, 2, 'personne externe au ménage');
insert into pfleger_bez (pfleger_id, sprache_id, bezeichnung) values (3, 3, 'persona esterna all''economia domestica');
insert into sh_wohnsituation (sh_wohnsituation_id, code, sortierung) values (1, null, 1);
insert into sh_wohnsituation_bez (sh_wohnsituation_id, sprache_id, bezeichnung) values (1, 1, 'Mietwohnung');
insert into sh_wohnsituation_bez (sh_wohnsituation_id, sprache_id, bezeichnung) values (1, 2, 'Appartement en location');
insert into sh_wohnsituation_bez (sh_wohnsituation_id, sprache_id, bezeichnung) values (1, 3, 'Appartamento in affitto');
insert into sh_wohnsituation (sh_wohnsituation_id, code, sortierung) values (2, null, 2);
insert into sh_wohnsituation_bez (sh_wohnsituation_id, sprache_id, bezeichnung) values (2, 1, 'Wohneigentum');
insert into sh_wohnsituation_bez (sh_wohnsituation_id, sprache_id, bezeichnung) values (2, 2, 'Propriété du logement');
insert into sh_wohnsituation_bez (sh_wohnsituation_id, sprache_id, bezeichnung) values (2, 3, 'Abitazione di proprietà');
insert into sh_wohnsituation (sh_wohnsituation_id, code, sortierung) values (3, null, 3);
insert into sh_wohnsituation_bez (sh_wohnsituation_id, sprache_id, bezeichnung) values (3, 1, 'Heim / Institution');
insert into sh_wohnsituation_bez (sh_wohnsituation_id, sprache_id, bezeichnung) values (3, 2, 'Home / institution');
insert into sh_wohnsituation_bez (sh_wohnsituation_id, sprache_id, bezeichnung) values (3, 3, 'Istituto');
insert into sh_wohnsituation (sh_wohnsituation_id, code, sortierung) values (4, null, 4);
insert into sh_wohnsituation_bez (sh_wohnsituation_id, sprache_id, bezeichnung) values (4, 1, 'ohne feste Unterkunft');
insert into sh_wohnsituation_bez (sh_wohnsituation_id, sprache_id, bezeichnung) values (4, 2, 'sans domicile fixe');
insert into sh_wohnsituation_bez (sh_wohnsituation_id, sprache_id, bezeichnung) values (4, 3, 'senza fissa dimora');
insert into wohnungsgroesse (wohnungsgroesse_id, code, sortierung) values (1, null, 1);
insert into wohnungsgroesse_bez (wohnungsgroesse_id, sprache_id, bezeichnung) values (1, 1, '1 Zimmer');
insert into wohnungsgroesse_bez (wohnungsgroesse_id, sprache_id, bezeichnung) values (1, 2, '1 pièce');
insert into wohnungsgroesse_bez (wohnungsgroesse_id, sprache_id, bezeichnung) values (1, 3, '1 locale');
insert into wohnungsgroesse (wohnungsgroesse_id, code, sortierung) values (2, null, 2);
insert into wohnungsgroesse_bez (wohnungsgroesse_id, sprache_id, bezeichnung) values (2, 1, '2 Zimmer');
insert into wohnungsgroesse_bez (wohnungsgroesse_id, sprache_id, bezeichnung) values (2, 2, '2 pièces');
insert into wohnungsgroesse_bez (wohnungsgroesse_id, sprache_id, bezeichnung) values (2, 3, '2 locali');
insert into wohnungsgroesse (wohnungsgroesse_id, code, sortierung) values (3, null, 3);
insert into wohnungsgroesse_bez (wohnungsgroesse_id, sprache_id, bezeichnung) values (3, 1, '3 Zimmer');
insert into wohnungsgroesse_bez (wohnungsgroesse_id, sprache_id, bezeichnung) values (3, 2, '3 pièces');
insert into wohnungsgroesse_bez (wohnungsgroesse_id, sprache_id, bezeichnung) values (3, 3, '3 locali');
insert into wohnungsgroesse (wohnungsgroesse_id, code, sortierung) values (4, null, 4);
insert into wohnungsgroesse_bez (wohnungsgroesse_id, sprache_id, bezeichnung) values (4, 1, '4 Zimmer');
insert into wohnungsgroesse_bez (wohnungsgroesse_id, sprache_id, bezeichnung) values (4, 2, '4 pièces');
insert into wohnungsgroesse_bez (wohnungsgroesse_id, sprache_id, bezeichnung) values (4, 3, '4 locali');
insert into wohnungsgroesse (wohnungsgroesse_id, code, sortierung) values (5, null, 5);
insert into wohnungsgroesse_bez (wohnungsgroesse_id, sprache_id, bezeichnung) values (5, 1, '5 und mehr Zimmer');
insert into wohnungsgroesse_bez (wohnungsgroesse_id, sprache_id, bezeichnung) values (5, 2, '5 pièces et plus');
insert into wohnungsgroesse_bez (wohnungsgroesse_id, sprache_id, bezeichnung) values (5, 3, '5 locali e più');
insert into venupar (venupar_id, code, sortierung) values (1, null, 1);
insert into venupar_bez (venupar_id, sprache_id, bezeichnung) values (1, 1, 'eigene Initiative');
insert into venupar_bez (venupar_id, sprache_id, bezeichnung) values (1, 2, 'propre initiative');
insert into venupar_bez (venupar_id, sprache_id, bezeichnung) values (1, 3, 'propria iniziativa');
insert into venupar (venupar_id, code, sortierung) values (2, null, 2);
insert into venupar_bez (venupar_id, sprache_id, bezeichnung) values (2, 1, 'Behörde');
insert into venupar_bez (venupar_id, sprache_id, bezeichnung) values (2, 2, 'autorité');
insert into venupar_bez (venupar_id, sprache_id, bezeichnung) values (2, 3, 'autorità');
insert into venupar (venupar_id, code, sortierung) values (3, null, 3);
insert into venupar_bez (venupar_id, sprache_id, bezeichnung) values (3, 1, 'Angehörige');
insert into venupar_bez (venupar_id, sprache_id, bezeichnung) values (3, 2, 'proches');
insert into venupar_bez (venupar_id, sprache_id, bezeichnung) values (3, 3, 'familiari');
insert into adressgruppe (adressgruppe_id, code, sortierung) values (1, null, 1);
insert into adressgruppe_bez (adressgruppe_id, sprache_id, bezeichnung) values (1, 1, 'Klient/in');
insert into adressgruppe_bez (adressgruppe_id, sprache_id, bezeichnung) values (1, 2, 'Client(e)');
insert into adressgruppe_bez (adressgruppe_id, sprache_id, bezeichnung) values (1, 3, 'Cliente');
insert into adressgruppe (adressgruppe_id, code, sortierung) values (2, null, 2);
insert into adressgruppe_bez (adressgruppe_id, sprache_id, bezeichnung) values (2, 1, 'Behörde');
insert into adressgruppe_bez (adressgruppe_id, sprache_id, bezeichnung) values (2, 2, 'Autorité');
insert into adressgruppe_bez (adressgruppe_id, sprache_id, bezeichnung) values (2, 3, 'Autorità');
insert into adressgruppe (adressgruppe_id, code, sortierung) values (3, null, 3);
insert into adressgruppe_bez (adressgruppe_id, sprache_id, bezeichnung) values (3, 1, 'Arbeitgeber');
insert into adressgruppe_bez (adressgruppe_id, sprache_id, bezeichnung) values (3, 2, 'Employeur');
insert into adressgruppe_bez (adressgruppe_id, sprache_id, bezeichnung) values (3, 3, 'Datore di lavoro');
insert into adressgruppe (adressgruppe_id, code, sortierung) values (4, null, 4);
insert into adressgruppe_bez (adressgruppe_id, sprache_id, bezeichnung) values (4, 1, 'Andere');
insert into adressgruppe_bez (adressgruppe_id, sprache_id, bezeichnung) values (4, 2, 'Autre');
insert into adressgruppe_bez (adressgruppe_id, sprache_id, bezeichnung) values (4, 3, 'Altro');
insert into notiztyp (notiztyp_id, code, sortierung) values (1, null, 1);
insert into notiztyp_bez (notiztyp_id, sprache_id, bezeichnung) values (1, 1, 'Gespräch');
insert into notiztyp_bez (notiztyp_id, sprache_id, bezeichnung) values (1, 2, 'Entretien');
insert into notiztyp_bez (notiztyp_id, sprache_id, bezeichnung) values (1, 3, 'Colloquio');
insert into notiztyp (notiztyp_id, code, sortierung) values (2, null, 2);
insert into notiztyp_bez (notiztyp_id, sprache_id, bezeichnung) values (2, 1, 'Telefonat');
insert into notiztyp_bez (notiztyp_id, sprache_id, bezeichnung) values (2, 2, 'Téléphone');
insert into notiztyp_bez (notiztyp_id, sprache_id, bezeichnung) values (2, 3, 'Telefonata');
insert into notiztyp (notiztyp_id, code, sortierung) values (3, null, 3);
insert into notiztyp_bez (notiztyp_id, sprache_id, bezeichnung) values (3, 1, 'Hausbesuch');
insert into notiztyp_bez (notiztyp_id, sprache_id, bezeichnung) values (3, 2, 'Visite à domicile');
insert into notiztyp_bez (notiztyp_id, sprache_id, bezeichnung) values (3, 3, 'Visita a domicilio');
insert into notiztyp (notiztyp_id, code, sortierung) values (4, null, 4);
insert into notiztyp_bez (notiztyp_id, sprache_id, bezeichnung) values (4, 1, 'Korrespondenz');
insert into notiztyp_bez (notiztyp_id, sprache_id, bezeichnung) values (4, 2, 'Correspondance');
insert into notiztyp_bez (notiztyp_id, sprache_id, bezeichnung) values (4, 3, 'Corrispondenza');
insert into pendenztyp (pendenztyp_id, code, sortierung) values (1, null, 1);
insert into pendenztyp_bez (pendenztyp_id, sprache_id, bezeichnung) values (1, 1, 'Rückruf');
insert into pendenztyp_bez (pendenztyp_id, sprache_id, bezeichnung) values (1, 2, 'Rappel');
insert into pendenztyp_bez (pendenztyp_id, sprache_id, bezeichnung) values (1, 3, 'Richiamata');
insert into pendenztyp (pendenztyp_id, code, sortierung) values (2, null, 2);
insert into pendenztyp_bez (pendenztyp_id, sprache_id, bezeichnung) values (2, 1, 'Termin');
insert into pendenztyp_bez (pendenztyp_id, sprache_id, bezeichnung) values (2, 2, 'Rendez-vous');
insert into pendenztyp_bez (pendenztyp_id, sprache_id, bezeichnung) values (2, 3, 'Appuntamento');
insert into pendenztyp (pendenztyp_id, code, sortierung) values (3, null, 3);
insert into pendenztyp_bez (pendenztyp_id, sprache_id, bezeichnung) values (3, 1, 'Überprüfung');
insert into pendenztyp_bez (pendenztyp_id, sprache_id, bezeichnung) values (3, 2, 'Contrôle');
insert into pendenztyp_bez (pendenztyp_id, sprache_id, bezeichnung) values (3, 3, 'Verifica');
insert into terminprioritaet (terminprioritaet_id, code, sortierung) values (1, null, 1);
insert into terminprioritaet_bez (terminprioritaet_id, sprache_id, bezeichnung) values (1, 1, 'hoch');
insert into terminprioritaet_bez (terminprioritaet_id, sprache_id, bezeichnung) values (1, 2, 'haute');
insert into terminprioritaet_bez (terminprioritaet_id, sprache_id, bezeichnung) values (1, 3, 'alta');
insert into terminprioritaet (terminprioritaet_id, code, sortierung) values (2, null, 2);
insert into terminprioritaet_bez (terminprioritaet_id, sprache_id, bezeichnung) values (2, 1, 'mittel');
insert into terminprioritaet_bez (terminprioritaet_id, sprache_id, bezeichnung) values (2, 2, 'moyenne');
insert into terminprioritaet_bez (terminprioritaet_id, sprache_id, bezeichnung) values (2, 3, 'media');
insert into terminprioritaet (terminprioritaet_id, code, sortierung) values (3, null, 3);
insert into terminprioritaet_bez (terminprioritaet_id, sprache_id, bezeichnung) values (3, 1, 'tief');
insert into terminprioritaet_bez (terminprioritaet_id, sprache_id, bezeichnung) values (3, 2, 'basse');
insert into terminprioritaet_bez (terminprioritaet_id, sprache_id, bezeichnung) values (3, 3, 'bassa');
insert into terminstatus (terminstatus_id, code, sortierung) values (1, null, 1);
insert into terminstatus_bez (terminstatus_id, sprache_id, bezeichnung) values (1, 1, 'offen');
insert into terminstatus_bez (terminstatus_id, sprache_id, bezeichnung) values (1, 2, 'ouvert');
insert into terminstatus_bez (terminstatus_id, sprache_id, bezeichnung) values (1, 3, 'aperto');
insert into terminstatus (terminstatus_id, code, sortierung) values (2, null, 2);
insert into terminstatus_bez (terminstatus_id, sprache_id, bezeichnung) values (2, 1, 'in Bearbeitung');
insert into terminstatus_bez (terminstatus_id, sprache_id, bezeichnung) values (2, 2, 'en cours');
insert into terminstatus_bez (terminstatus_id, sprache_id, bezeichnung) values (2, 3, 'in corso');
insert into terminstatus (terminstatus_id, code, sortierung) values (3, null, 3);
insert into terminstatus_bez (terminstatus_id, sprache_id, bezeichnung) values (3, 1, 'erledigt');
insert into terminstatus_bez (terminstatus_id, sprache_id, bezeichnung) values (3, 2, 'terminé');
insert into terminstatus_bez (terminstatus_id, sprache_id, bezeichnung) values (3, 3, 'evaso');
insert into board_art (board_art_id, code, sortierung) values (1, null, 1);
insert into board_art_bez (board_art_id, sprache_id, bezeichnung) values (1, 1, 'Plausibilisierung');
insert into board_art_bez (board_art_id, sprache_id, bezeichnung) values (1, 2, 'Contrôle de plausibilité');
insert into board_art_bez (board_art_id, sprache_id, bezeichnung) values (1, 3, 'Controllo di plausibilità');
insert into board_art (board_art_id, code, sortierung) values (2, null, 2);
insert into board_art_bez (board_art_id, sprache_id, bezeichnung) values (2, 1, 'Datenlieferung');
insert into board_art_bez (board_art_id, sprache_id, bezeichnung) values (2, 2, 'Livraison des données');
insert into board_art_bez (board_art_id, sprache_id, bezeichnung) values (2, 3, 'Fornitura dei dati');
insert into board_status (board_status_id, code, sortierung) values (1, null, 1);
insert into board_status_bez (board_status_id, sprache_id, bezeichnung, handlungsanweisung) values (1, 1, 'übermittelt', 'Auf die Rückmeldung warten.');
insert into board_status_bez (board_status_id, sprache_id, bezeichnung, handlungsanweisung) values (1, 2, 'transmis', 'Attendre la réponse.');
insert into board_status_bez (board_status_id, sprache_id, bezeichnung, handlungsanweisung) values (1, 3, 'trasmesso', 'Attendere la risposta.');
insert into board_status (board_status_id, code, sortierung) values (2, null, 2);
insert into board_status_bez (board_status_id, sprache_id, bezeichnung, handlungsanweisung) values (2, 1, 'verarbeitet', 'Keine Aktion nötig.');
insert into board_status_bez (board_status_id, sprache_id, bezeichnung, handlungsanweisung) values (2, 2, 'traité', 'Aucune action requise.');
insert into board_status_bez (board_status_id, sprache_id, bezeichnung, handlungsanweisung) values (2, 3, 'elaborato', 'Nessuna azione necessaria.');
insert into board_status (board_status_id, code, sortierung) values (3, null, 3);
insert into board_status_bez (board_status_id, sprache_id, bezeichnung, handlungsanweisung) values (3, 1, 'fehlerhaft', 'Fehler in den Dossiers korrigieren und erneut liefern.');
insert into board_status_bez (board_status_id, sprache_id, bezeichnung, handlungsanweisung) values (3, 2, 'erroné', 'Corriger les erreurs dans les dossiers et livrer à nouveau.');
insert into board_status_bez (board_status_id, sprache_id, bezeichnung, handlungsanweisung) values (3, 3, 'errato', 'Correggere gli errori nei dossier e fornire di nuovo.');
insert into plausiregel_klasse (plausiregel_klasse_id, code, sortierung) values (1, null, 1);
insert into plausiregel_klasse_bez (plausiregel_klasse_id, sprache_id, bezeichnung) values (1, 1, 'Fehler');
insert into plausiregel_klasse_bez (plausiregel_klasse_id, sprache_id, bezeichnung) values (1, 2, 'Erreur');
insert into plausiregel_klasse_bez (plausiregel_klasse_id, sprache_id, bezeichnung) values (1, 3, 'Errore');
insert into plausiregel_klasse (plausiregel_klasse_id, code, sortierung) values (2, null, 2);
insert into plausiregel_klasse_bez (plausiregel_klasse_id, sprache_id, bezeichnung) values (2, 1, 'Warnung');
insert into plausiregel_klasse_bez (plausiregel_klasse_id, sprache_id, bezeichnung) values (2, 2, 'Avertissement');
insert into plausiregel_klasse_bez (plausiregel_klasse_id, sprache_id, bezeichnung) values (2, 3, 'Avvertimento');
insert into plausimeldung_klasse (plausimeldung_klasse_id, code, sortierung) values (1, null, 1);
insert into plausimeldung_klasse_bez (plausimeldung_klasse_id, sprache_id, bezeichnung) values (1, 1, 'muss korrigiert werden');
insert into plausimeldung_klasse_bez (plausimeldung_klasse_id, sprache_id, bezeichnung) values (1, 2, 'doit être corrigé');
insert into plausimeldung_klasse_bez (plausimeldung_klasse_id, sprache_id, bezeichnung) values (1, 3, 'deve essere corretto');
insert into plausimeldung_klasse (plausimeldung_klasse_id, code, sortierung) values (2, null, 2);
insert into plausimeldung_klasse_bez (plausimeldung_klasse_id, sprache_id, bezeichnung) values (2, 1, 'Hinweis');
insert into plausimeldung_klasse_bez (plausimeldung_klasse_id, sprache_id, bezeichnung) values (2, 2, 'Remarque');
insert into plausimeldung_klasse_bez (plausimeldung_klasse_id, sprache_id, bezeichnung) values (2, 3, 'Osservazione');

-- municipalities (BFS numbers) and postcodes
insert into gemeinde (gemeinde_id, name, kanton_id, gmf_status_id, dat_von) values (261, 'Zürich', 1, 'A', '1960-01-01');
insert into gemeinde (gemeinde_id, name, kanton_id, gmf_status_id, dat_von) values (230, 'Winterthur', 1, 'A', '1960-01-01');
insert into gemeinde (gemeinde_id, name, kanton_id, gmf_status_id, dat_von) values (351, 'Bern', 2, 'A', '1960-01-01');
insert into gemeinde (gemeinde_id, name, kanton_id, gmf_status_id, dat_von) values (371, 'Biel/Bienne', 2, 'A', '1960-01-01');
insert into gemeinde (gemeinde_id, name, kanton_id, gmf_status_id, dat_von) values (1061, 'Luzern', 3, 'A', '1960-01-01');
insert into gemeinde (gemeinde_id, name, kanton_id, gmf_status_id, dat_von) values (2701, 'Basel', 12, 'A', '1960-01-01');
insert into gemeinde (gemeinde_id, name, kanton_id, gmf_status_id, dat_von) values (3203, 'St. Gallen', 17, 'A', '1960-01-01');
insert into gemeinde (gemeinde_id, name, kanton_id, gmf_status_id, dat_von) values (5192, 'Lugano', 21, 'A', '1960-01-01');
insert into gemeinde (gemeinde_id, name, kanton_id, gmf_status_id, dat_von) values (5586, 'Lausanne', 22, 'A', '1960-01-01');
insert into gemeinde (gemeinde_id, name, kanton_id, gmf_status_id, dat_von) values (6621, 'Genève', 25, 'A', '1960-01-01');
insert into plz (plz_id, plz, ort, gemeinde_id, dat_von) values (1, '8001', 'Zürich', 261, '1960-01-01');
insert into plz (plz_id, plz, ort, gemeinde_id, dat_von) values (2, '8400', 'Winterthur', 230, '1960-01-01');
insert into plz (plz_id, plz, ort, gemeinde_id, dat_von) values (3, '3011', 'Bern', 351, '1960-01-01');
insert into plz (plz_id, plz, ort, gemeinde_id, dat_von) values (4, '2502', 'Biel/Bienne', 371, '1960-01-01');
insert into plz (plz_id, plz, ort, gemeinde_id, dat_von) values (5, '6003', 'Luzern', 1061, '1960-01-01');
insert into plz (plz_id, plz, ort, gemeinde_id, dat_von) values (6, '4051', 'Basel', 2701, '1960-01-01');
insert into plz (plz_id, plz, ort, gemeinde_id, dat_von) values (7, '9000', 'St. Gallen', 3203, '1960-01-01');
insert into plz (plz_id, plz, ort, gemeinde_id, dat_von) values (8, '6900', 'Lugano', 5192, '1960-01-01');
insert into plz (plz_id, plz, ort, gemeinde_id, dat_von) values (9, '1003', 'Lausanne', 5586, '1960-01-01');
insert into plz (plz_id, plz, ort, gemeinde_id, dat_von) values (10, '1204', 'Genève', 6621, '1960-01-01');

-- database options: version (Major.Minor must equal the program's FileVersion) and type
insert into db_option (option_name, option_value) values ('version', '3.12.0.0'), ('database_type', 'Sozial');

-- first administrator (benutzer.pwd holds the AES text that the program writes, here of 'admin'), groups, rights
insert into benutzer (benutzer_nr, benutzer_bez, pwd, nachname, vorname, telefon, email, sprache_id, b_aktiv, ins_dat, mut_dat, mut_usr)
  values (1, 'admin', 'qbHF+ghBD1ospc1Gwx/IPg==', 'Administrator', 'EVSARA', null, null, 1, 1, localtimestamp(0), localtimestamp(0), 1);
insert into benutzergruppe (gruppen_nr, gruppen_bez, ins_dat, mut_dat, mut_usr) values (1, 'Administratoren', localtimestamp(0), localtimestamp(0), 1), (2, 'Benutzer', localtimestamp(0), localtimestamp(0), 1);
insert into benutzer_benutzergruppe (benutzer_nr, gruppen_nr) values (1, 1);
insert into recht (recht_id, name) values (1, 'IsAdmin');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (1, 1, 'Administration');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (1, 2, 'Administration');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (1, 3, 'Amministrazione');
insert into recht (recht_id, name) values (2, 'ExportAdmin');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (2, 1, 'Export der Institutionen');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (2, 2, 'Export des institutions');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (2, 3, 'Esportazione delle istituzioni');
insert into recht (recht_id, name) values (3, 'AdminISTAT');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (3, 1, 'Administration Statistikamt');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (3, 2, 'Administration office statistique');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (3, 3, 'Amministrazione ufficio di statistica');
insert into recht (recht_id, name) values (4, 'FileLayout');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (4, 1, 'Formular-Designer');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (4, 2, 'Concepteur de formulaires');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (4, 3, 'Progettazione moduli');
insert into recht (recht_id, name) values (5, 'COMMON');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (5, 1, 'Allgemeine Rechte');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (5, 2, 'Droits généraux');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (5, 3, 'Diritti generali');
insert into recht (recht_id, name) values (10, 'A');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (10, 1, 'Export, Backup und Import');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (10, 2, 'Export, sauvegarde et import');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (10, 3, 'Esportazione, backup e importazione');
insert into recht (recht_id, name) values (11, 'AA');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (11, 1, 'Dossiers kopieren');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (11, 2, 'Copier les dossiers');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (11, 3, 'Copiare i dossier');
insert into recht (recht_id, name) values (12, 'AB');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (12, 1, 'Alle Dossiers sehen');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (12, 2, 'Voir tous les dossiers');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (12, 3, 'Vedere tutti i dossier');
insert into recht (recht_id, name) values (13, 'C');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (13, 1, 'Drucken');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (13, 2, 'Imprimer');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (13, 3, 'Stampare');
insert into recht (recht_id, name) values (14, 'E');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (14, 1, 'Plausibilität korrigieren');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (14, 2, 'Corriger la plausibilité');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (14, 3, 'Correggere la plausibilità');
insert into recht (recht_id, name) values (15, 'H');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (15, 1, 'Klassierung ergänzen');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (15, 2, 'Compléter la classification');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (15, 3, 'Completare la classificazione');
insert into recht (recht_id, name) values (16, 'I');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (16, 1, 'Dossiers bearbeiten');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (16, 2, 'Modifier les dossiers');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (16, 3, 'Modificare i dossier');
insert into recht (recht_id, name) values (17, 'J');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (17, 1, 'Dossiers erfassen');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (17, 2, 'Saisir des dossiers');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (17, 3, 'Registrare dossier');
insert into recht (recht_id, name) values (18, 'L');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (18, 1, 'Dossiers löschen');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (18, 2, 'Supprimer les dossiers');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (18, 3, 'Cancellare i dossier');
insert into recht (recht_id, name) values (19, 'DossierWechseln');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (19, 1, 'Dossier wechseln');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (19, 2, 'Changer de dossier');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (19, 3, 'Cambiare dossier');
insert into recht (recht_id, name) values (20, 'SchreibrechtSektionenManager');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (20, 1, 'Schreibrecht Sektionen');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (20, 2, 'Droit d''écriture des sections');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (20, 3, 'Diritto di scrittura delle sezioni');
insert into recht (recht_id, name) values (21, 'S_EVSARA_BOARD_QS');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (21, 1, 'Board Qualitätssicherung');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (21, 2, 'Board assurance qualité');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (21, 3, 'Board garanzia della qualità');
insert into recht (recht_id, name) values (30, 'ADRESSE_EDITIEREN');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (30, 1, 'Adressen bearbeiten');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (30, 2, 'Modifier les adresses');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (30, 3, 'Modificare gli indirizzi');
insert into recht (recht_id, name) values (31, 'Auswertung');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (31, 1, 'Auswertungen');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (31, 2, 'Évaluations');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (31, 3, 'Valutazioni');
insert into recht (recht_id, name) values (32, 'Suche');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (32, 1, 'Suche');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (32, 2, 'Recherche');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (32, 3, 'Ricerca');
insert into recht (recht_id, name) values (33, 'iZugehoerigeDaten');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (33, 1, 'Zugehörige Daten');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (33, 2, 'Données associées');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (33, 3, 'Dati associati');
insert into recht (recht_id, name) values (40, 't_notiz_a');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (40, 1, 'Notizen ändern');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (40, 2, 'Modifier les notes');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (40, 3, 'Modificare le note');
insert into recht (recht_id, name) values (41, 't_notiz_l');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (41, 1, 'Notizen löschen');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (41, 2, 'Supprimer les notes');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (41, 3, 'Cancellare le note');
insert into recht (recht_id, name) values (42, 'WriteNotes');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (42, 1, 'Notizen schreiben');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (42, 2, 'Écrire des notes');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (42, 3, 'Scrivere note');
insert into recht (recht_id, name) values (43, 'DossierNotiz');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (43, 1, 'Dossiernotizen');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (43, 2, 'Notes de dossier');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (43, 3, 'Note del dossier');
insert into recht (recht_id, name) values (44, 'DossierNotizNew');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (44, 1, 'Dossiernotiz erfassen');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (44, 2, 'Saisir une note de dossier');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (44, 3, 'Registrare una nota del dossier');
insert into recht (recht_id, name) values (45, 'DossierNotizDelete');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (45, 1, 'Dossiernotiz löschen');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (45, 2, 'Supprimer une note de dossier');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (45, 3, 'Cancellare una nota del dossier');
insert into recht (recht_id, name) values (50, 'CreatePendenz');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (50, 1, 'Pendenz erfassen');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (50, 2, 'Saisir une tâche');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (50, 3, 'Registrare un''attività');
insert into recht (recht_id, name) values (51, 'EditPendenz');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (51, 1, 'Pendenz bearbeiten');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (51, 2, 'Modifier une tâche');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (51, 3, 'Modificare un''attività');
insert into recht (recht_id, name) values (52, 'DeletePendenz');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (52, 1, 'Pendenz löschen');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (52, 2, 'Supprimer une tâche');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (52, 3, 'Cancellare un''attività');
insert into recht (recht_id, name) values (60, 'GESETZLICHERUNTERHALTGEDSUCHEN_V0_1');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (60, 1, 'Gesetzlicher Unterhalt: GED suchen');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (60, 2, 'Entretien légal : rechercher GED');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (60, 3, 'Mantenimento legale: cercare GED');
insert into recht (recht_id, name) values (61, 'GESETZLICHERUNTERHALTGUIENTSCHEIDSSRENTSCHEID_V0_1');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (61, 1, 'Gesetzlicher Unterhalt: Entscheid SSR');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (61, 2, 'Entretien légal : décision SSR');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (61, 3, 'Mantenimento legale: decisione SSR');
insert into recht (recht_id, name) values (62, 'GESETZLICHERUNTERHALTGUIENTSCHEIDSSRENTSCHEIDINSTRUKTIONEN_V0_1');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (62, 1, 'Gesetzlicher Unterhalt: Instruktionen Entscheid SSR');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (62, 2, 'Entretien légal : instructions décision SSR');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (62, 3, 'Mantenimento legale: istruzioni decisione SSR');
insert into recht (recht_id, name) values (63, 'GESETZLICHERUNTERHALTGUIVORSCHLAGSSRINSTRUKTION_V0_1');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (63, 1, 'Gesetzlicher Unterhalt: Instruktion Vorschlag SSR');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (63, 2, 'Entretien légal : instruction proposition SSR');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (63, 3, 'Mantenimento legale: istruzione proposta SSR');
insert into recht (recht_id, name) values (64, 'GESETZLICHERUNTERHALTGUIVORSCHLAGSSRVORSCHLAG_V0_1');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (64, 1, 'Gesetzlicher Unterhalt: Vorschlag SSR');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (64, 2, 'Entretien légal : proposition SSR');
insert into recht_bez (recht_id, sprache_id, bezeichnung) values (64, 3, 'Mantenimento legale: proposta SSR');
insert into recht_benutzergruppe (recht_id, gruppen_nr) select recht_id, 1 from recht;
insert into recht_benutzergruppe (recht_id, gruppen_nr) select recht_id, 2 from recht where recht_id >= 5;

-- one institution with its municipality, the statistics office
insert into sozialleistungstraeger (sozialleistungstraeger_id, name1, name2, adresse1, plz, ort, dat_von, ins_dat, mut_dat, mut_usr)
  values (1, 'Soziale Dienste Winterthur', null, 'Pionierstrasse 5', '8400', 'Winterthur', '2000-01-01', localtimestamp(0), localtimestamp(0), 1);
insert into sh_zustaendigkeit (sh_zustaendigkeit_id, sozialleistungstraeger_id, gemeinde_id, sh_leistungstyp_id, dat_von, ins_dat, mut_dat, mut_usr)
  values (1, 1, 230, 1, '2000-01-01', localtimestamp(0), localtimestamp(0), 1), (2, 1, 230, 25, '2000-01-01', localtimestamp(0), localtimestamp(0), 1);
insert into fachstelle (fachstelle_id, name, email) values (1, 'Fachstelle Sozialhilfestatistik', 'sozialhilfestatistik@example.ch');
insert into plausiversion (plausiversion_id, identifikation, dat_von) values (1, '3.12', '2024-01-01');

-- dossier list: the stored filters of the topics' filter search (#name# placeholders are asked for), the local
-- plausibility rules and their messages (the varno is named in the text as "Var n.nn")
insert into c_filter_klasse (filter_klasse_id, topic_name) values (1, 'Adressen'), (2, 'Dossiers'), (3, 'Notizen'), (4, 'Pendenzen'), (5, 'Board');
insert into c_filter (filter_id, filter_klasse_id, sql_from, sql_where) values
  (1, 1, 'adresse', 'adresse.email IS NOT NULL AND adresse.email <> '''''),
  (2, 1, 'adresse JOIN sh_dossier_adresse ON sh_dossier_adresse.adresse_id = adresse.adresse_id JOIN sh_dossier ON sh_dossier.sh_dossier_id = sh_dossier_adresse.sh_dossier_id AND sh_dossier.version = sh_dossier_adresse.version', 'sh_dossier.version = 0 AND sh_dossier.jahr = #jahr#'),
  (3, 2, 'sh_dossier', 'sh_dossier.version = 0 AND sh_dossier.jahr = #jahr#'),
  (4, 2, 'sh_dossier', 'sh_dossier.version = 0 AND sh_dossier.dat_abgeschlossen IS NULL'),
  (5, 2, 'sh_dossier LEFT JOIN antragsteller ON antragsteller.sh_dossier_id = sh_dossier.sh_dossier_id AND antragsteller.version = sh_dossier.version', 'sh_dossier.version = 0 AND sh_dossier.mut_usr = #benutzer_nr# AND sh_dossier.jahr = #jahr# AND (sh_dossier.sh_leistungsart_id IS NULL OR sh_dossier.dat_erste_auszahlung IS NULL OR antragsteller.dat_geburt IS NULL)'),
  (6, 2, 'sh_dossier LEFT JOIN antragsteller ON antragsteller.sh_dossier_id = sh_dossier.sh_dossier_id AND antragsteller.version = sh_dossier.version', 'sh_dossier.version = 0 AND sh_dossier.mut_usr = #benutzer_nr# AND (sh_dossier.sh_leistungsart_id IS NULL OR sh_dossier.dat_erste_auszahlung IS NULL OR antragsteller.dat_geburt IS NULL)'),
  (7, 3, 'notiz', 'year(notiz.ins_dat) = #jahr#'),
  (8, 3, 'notiz', '(notiz.dauer_std > 0 OR notiz.dauer_min > 0)'),
  (9, 4, 'termin', '(termin.terminstatus_id IS NULL OR termin.terminstatus_id <> 3)'),
  (10, 4, 'termin', 'termin.dat_faelligkeit < GETDATE() AND (termin.terminstatus_id IS NULL OR termin.terminstatus_id <> 3)'),
  (11, 5, 'board', 'year(board.export_date_time) = #jahr#'),
  (12, 5, 'board', 'board.board_status_id = 3');
insert into c_filter_bez (filter_id, sprache_id, bezeichnung) values
  (1, 1, 'Adressen mit E-Mail'), (1, 2, 'Adresses avec e-mail'), (1, 3, 'Indirizzi con e-mail'),
  (2, 1, 'Adressen mit Dossier im Erhebungsjahr'), (2, 2, 'Adresses avec dossier dans l''année de relevé'), (2, 3, 'Indirizzi con incarto nell''anno di rilevazione'),
  (3, 1, 'Dossiers des Erhebungsjahres'), (3, 2, 'Dossiers de l''année de relevé'), (3, 3, 'Incarti dell''anno di rilevazione'),
  (4, 1, 'Dossiers ohne Abschluss'), (4, 2, 'Dossiers non clôturés'), (4, 3, 'Incarti non chiusi'),
  (5, 1, 'Dossiers nicht vollständig'), (5, 2, 'Dossiers incomplets'), (5, 3, 'Incarti incompleti'),
  (6, 1, 'Dossiers nicht vollständig (alle Jahre)'), (6, 2, 'Dossiers incomplets (toutes les années)'), (6, 3, 'Incarti incompleti (tutti gli anni)'),
  (7, 1, 'Notizen des Jahres'), (7, 2, 'Notes de l''année'), (7, 3, 'Note dell''anno'),
  (8, 1, 'Notizen mit Dauer'), (8, 2, 'Notes avec durée'), (8, 3, 'Note con durata'),
  (9, 1, 'Offene Pendenzen'), (9, 2, 'Tâches ouvertes'), (9, 3, 'Pendenze aperte'),
  (10, 1, 'Überfällige Pendenzen'), (10, 2, 'Tâches échues'), (10, 3, 'Pendenze scadute'),
  (11, 1, 'Exporte des Jahres'), (11, 2, 'Exportations de l''année'), (11, 3, 'Esportazioni dell''anno'),
  (12, 1, 'Fehlerhafte Exporte'), (12, 2, 'Exportations erronées'), (12, 3, 'Esportazioni errate');
insert into plausi (plausi_id, bedingung) values
  (1, 'antragsteller.dat_geburt IS NULL'),
  (2, 'sh_dossier.anz_personen_ue > sh_dossier.anz_personen_hh'),
  (3, 'sh_dossier.dat_aufnahme > GETDATE()'),
  (4, 'year(antragsteller.dat_geburt) < year(GETDATE()) - 100');
insert into plausimeldung (plausimeldung_id, plausi_id, plausiregel_klasse_id, plausimeldung_klasse_id, identifikation, varno, sprung_varno, sektions) values
  (1, 1, 1, 1, 'P0401-1', '4.01', '4.01', '102'),
  (2, 2, 1, 1, 'P0409-1', '4.09', '4.09', '102'),
  (3, 3, 1, 1, 'P0102-1', '1.02', '1.02', '101'),
  (4, 4, 2, 2, 'P0401-2', '4.01', '4.01', '102');
insert into plausimeldung_bez (plausimeldung_id, sprache_id, meldung) values
  (1, 1, 'Das Geburtsdatum der antragstellenden Person fehlt (Var 4.01).'),
  (1, 2, 'La date de naissance du requérant manque (Var 4.01).'),
  (1, 3, 'Manca la data di nascita del richiedente (Var 4.01).'),
  (2, 1, 'Die Unterstützungseinheit zählt mehr Personen als der Haushalt (Var 4.09).'),
  (2, 2, 'L''unité d''assistance compte plus de personnes que le ménage (Var 4.09).'),
  (2, 3, 'L''unità di sostegno conta più persone dell''economia domestica (Var 4.09).'),
  (3, 1, 'Das Aufnahmedatum liegt in der Zukunft (Var 1.02).'),
  (3, 2, 'La date d''admission se situe dans le futur (Var 1.02).'),
  (3, 3, 'La data d''ammissione è nel futuro (Var 1.02).'),
  (4, 1, 'Die antragstellende Person ist älter als 100 Jahre (Var 4.01).'),
  (4, 2, 'Le requérant a plus de 100 ans (Var 4.01).'),
  (4, 3, 'Il richiedente ha più di 100 anni (Var 4.01).');

-- key generator: current maximum of the seeded tables
insert into key_generator (table_name, last_key) values ('benutzer', 1), ('benutzergruppe', 2), ('sozialleistungstraeger', 1),
  ('sh_zustaendigkeit', 2), ('fachstelle', 1), ('plz', 10), ('plausiversion', 1);

-- dossier editor: social assistance (class 1) has no ALBV and no ZL ZH administration, ALBV (class 2) no budget,
-- no social-assistance administration and no ZL ZH administration
insert into sektion_inaktiv (sh_leistungsklasse_id, sektion_id) values (1, 115), (1, 116), (2, 113), (2, 114), (2, 116);

-- dossier editor metadata (issue 8): search data (countries, cantons, municipalities, postcodes, occupations,
-- institutions), kinds of benefit and their filters
insert into land (land_id, code, sortierung) values (8999, '8999', 99);
insert into land_bez (land_id, sprache_id, bezeichnung) values (8999, 1, 'weiss nicht'), (8999, 2, 'ne sait pas'), (8999, 3, 'non so');
insert into land (land_id, code, sortierung) values (8248, 'SRB', 9), (8214, 'GBR', 10), (8572, 'ERI', 11);
insert into land_bez (land_id, sprache_id, bezeichnung) values (8248, 1, 'Serbien'), (8248, 2, 'Serbie'), (8248, 3, 'Serbia'),
  (8214, 1, 'Vereinigtes Königreich'), (8214, 2, 'Royaume-Uni'), (8214, 3, 'Regno Unito'),
  (8572, 1, 'Eritrea'), (8572, 2, 'Erythrée'), (8572, 3, 'Eritrea');
insert into kanton (kanton_id, code, sortierung) values (10, 'FR', 9), (18, 'GR', 10), (19, 'AG', 11), (20, 'TG', 12), (23, 'VS', 13);
insert into kanton_bez (kanton_id, sprache_id, bezeichnung) values (10, 1, 'Freiburg'), (10, 2, 'Fribourg'), (10, 3, 'Friburgo'),
  (18, 1, 'Graubünden'), (18, 2, 'Grisons'), (18, 3, 'Grigioni'), (19, 1, 'Aargau'), (19, 2, 'Argovie'), (19, 3, 'Argovia'),
  (20, 1, 'Thurgau'), (20, 2, 'Thurgovie'), (20, 3, 'Turgovia'), (23, 1, 'Wallis'), (23, 2, 'Valais'), (23, 3, 'Vallese');
insert into gemeinde (gemeinde_id, name, kanton_id, gmf_status_id, dat_von) values (355, 'Köniz', 2, 'A', '1960-01-01'),
  (4001, 'Aarau', 19, 'A', '1960-01-01'), (2196, 'Fribourg', 10, 'A', '1960-01-01'), (2206, 'Granges-Paccot', 10, 'A', '1960-01-01'), (4566, 'Frauenfeld', 20, 'A', '1960-01-01');
insert into plz (plz_id, plz, ort, gemeinde_id, dat_von) values (11, '8004', 'Zürich', 261, '1960-01-01'), (12, '8404', 'Winterthur', 230, '1960-01-01'),
  (13, '8408', 'Winterthur', 230, '1960-01-01'), (14, '3098', 'Köniz', 355, '1960-01-01'), (15, '3098', 'Schliern b. Köniz', 355, '1960-01-01'),
  (16, '5000', 'Aarau', 4001, '1960-01-01'), (17, '1700', 'Fribourg', 2196, '1960-01-01'), (18, '8500', 'Frauenfeld', 4566, '1960-01-01'),
  (19, '1700', 'Granges-Paccot', 2206, '1960-01-01');
update key_generator set last_key = 19 where table_name = 'plz';
update beruf_bez set bezeichnung_m = 'Kaufmann', bezeichnung_w = 'Kauffrau' where beruf_id = '1' and sprache_id = 1;
update beruf_bez set bezeichnung_m = 'employé de commerce', bezeichnung_w = 'employée de commerce' where beruf_id = '1' and sprache_id = 2;
update beruf_bez set bezeichnung_m = 'Koch', bezeichnung_w = 'Köchin' where beruf_id = '2' and sprache_id = 1;
update beruf_bez set bezeichnung_m = 'cuisinier', bezeichnung_w = 'cuisinière' where beruf_id = '2' and sprache_id = 2;
update beruf_bez set bezeichnung_m = 'Maurer', bezeichnung_w = 'Maurerin' where beruf_id = '3' and sprache_id = 1;
insert into beruf (beruf_id, code, sortierung) values ('4', null, 5), ('5', null, 6), ('6', null, 7), ('7', null, 8);
insert into beruf_bez (beruf_id, sprache_id, bezeichnung, bezeichnung_m, bezeichnung_w) values
  ('4', 1, 'Verkäufer/in', 'Verkäufer', 'Verkäuferin'), ('4', 2, 'vendeur/vendeuse', 'vendeur', 'vendeuse'), ('4', 3, 'venditore/venditrice', 'venditore', 'venditrice'),
  ('5', 1, 'Pflegefachmann/Pflegefachfrau', 'Pflegefachmann', 'Pflegefachfrau'), ('5', 2, 'infirmier/infirmière', 'infirmier', 'infirmière'), ('5', 3, 'infermiere/a', 'infermiere', 'infermiera'),
  ('6', 1, 'Elektriker/in', 'Elektriker', 'Elektrikerin'), ('6', 2, 'électricien(ne)', 'électricien', 'électricienne'), ('6', 3, 'elettricista', null, null),
  ('7', 1, 'Reinigungsfachmann/Reinigungsfachfrau', 'Reinigungsfachmann', 'Reinigungsfachfrau'), ('7', 2, 'agent(e) de propreté', 'agent de propreté', 'agente de propreté'), ('7', 3, 'addetto/a alle pulizie', 'addetto alle pulizie', 'addetta alle pulizie');
insert into sozialleistungstraeger (sozialleistungstraeger_id, name1, adresse1, plz, ort, dat_von, ins_dat, mut_dat, mut_usr)
  values (2, 'Sozialdepartement Zürich', 'Verwaltungszentrum Werd', '8004', 'Zürich', '2000-01-01', localtimestamp(0), localtimestamp(0), 1),
  (3, 'Sozialdienst Köniz', 'Landorfstrasse 1', '3098', 'Köniz', '2000-01-01', localtimestamp(0), localtimestamp(0), 1);
insert into sh_zustaendigkeit (sh_zustaendigkeit_id, sozialleistungstraeger_id, gemeinde_id, sh_leistungstyp_id, dat_von, ins_dat, mut_dat, mut_usr)
  values (3, 2, 261, 1, '2000-01-01', localtimestamp(0), localtimestamp(0), 1), (4, 3, 355, 1, '2000-01-01', localtimestamp(0), localtimestamp(0), 1);
update key_generator set last_key = 3 where table_name = 'sozialleistungstraeger';
update key_generator set last_key = 4 where table_name = 'sh_zustaendigkeit';
-- kinds of benefit: 40 refugees and 50 asylum of class 1 (Sozialhilfe); each kind its Leistungsfilter
update sh_leistungsart set leistungsfilter_id = 4 where sh_leistungsart_id = 25;
insert into sh_leistungsart (sh_leistungsart_id, code, sortierung, sh_leistungsklasse_id, leistungsfilter_id) values (40, null, 3, 1, 2), (50, null, 4, 1, 3);
insert into sh_leistungsart_bez (sh_leistungsart_id, sprache_id, bezeichnung) values
  (40, 1, 'Sozialhilfe im Flüchtlingsbereich'), (40, 2, 'Aide sociale dans le domaine des réfugiés'), (40, 3, 'Aiuto sociale nel settore dei rifugiati'),
  (50, 1, 'Sozialhilfe im Asylbereich'), (50, 2, 'Aide sociale dans le domaine de l''asile'), (50, 3, 'Aiuto sociale nel settore dell''asilo');
insert into ged_dokumenttyp (typ, subtyp) values ('Décisions', 'Décision SSR'), ('Décisions', 'Recours'), ('Correspondance', 'Courrier entrant'), ('Correspondance', 'Courrier sortant');
-- dossier editor metadata (issue 8): categories (1-10) and sections (101-127) with titles and help, captions and variables
-- of the sections, help texts, filter colours and tab jumps per Leistungsfilter (1 WSH, 2 refugees, 3 asylum, 4 ALBV)
insert into sektion (sektion_id, help_id) values (1, 1), (2, 2), (3, 3), (4, 4), (5, 5), (6, 6), (7, 7), (8, 8), (9, 9), (10, 10), (101, 101), (102, 102), (103, 103), (104, 104), (105, 105), (106, 106), (107, 107), (108, 108), (109, 109), (110, 110), (111, 111), (112, 112), (113, 113), (114, 114), (115, 115), (116, 116), (117, 117), (118, 118), (119, 119), (120, 120), (121, 121), (122, 122), (123, 123), (124, 124), (125, 125), (126, 126), (127, 127);
insert into sektion_bez (sektion_id, sprache_id, bezeichnung) values
  (1, 1, 'Identifikation'), (1, 2, 'Identification'), (1, 3, 'Identificazione'),
  (2, 1, 'Demographie'), (2, 2, 'Démographie'), (2, 3, 'Demografia'),
  (3, 1, 'Wohnsituation'), (3, 2, 'Logement'), (3, 3, 'Alloggio'),
  (4, 1, 'Arbeit und Ausbildung'), (4, 2, 'Travail et formation'), (4, 3, 'Lavoro e formazione'),
  (5, 1, 'Gesundheit'), (5, 2, 'Santé'), (5, 3, 'Salute'),
  (6, 1, 'Finanzielle Situation'), (6, 2, 'Situation financière'), (6, 3, 'Situazione finanziaria'),
  (7, 1, 'Involvierte Fachstellen'), (7, 2, 'Services spécialisés impliqués'), (7, 3, 'Servizi specializzati coinvolti'),
  (8, 1, 'Sozialleistung'), (8, 2, 'Prestation sociale'), (8, 3, 'Prestazione sociale'),
  (9, 1, 'Zusatzfragen Kanton Zürich'), (9, 2, 'Questions supplémentaires canton de Zurich'), (9, 3, 'Domande supplementari Cantone di Zurigo'),
  (10, 1, 'Gesetzlicher Unterhalt'), (10, 2, 'Entretien légal'), (10, 3, 'Mantenimento legale'),
  (101, 1, 'Identifikation der antragstellenden Person'), (101, 2, 'Identification du requérant'), (101, 3, 'Identificazione del richiedente'),
  (102, 1, 'Demographie der antragstellenden Person'), (102, 2, 'Démographie du requérant'), (102, 3, 'Demografia del richiedente'),
  (103, 1, 'Weitere Mitglieder der Unterstützungseinheit'), (103, 2, 'Autres membres de l''unité d''assistance'), (103, 3, 'Altri membri dell''unità di sostegno'),
  (104, 1, 'Weitere Mitglieder des Haushalts'), (104, 2, 'Autres membres du ménage'), (104, 3, 'Altri membri dell''economia domestica'),
  (105, 1, 'Wohnsituation'), (105, 2, 'Logement'), (105, 3, 'Alloggio'),
  (106, 1, 'Arbeit und Ausbildung'), (106, 2, 'Travail et formation'), (106, 3, 'Lavoro e formazione'),
  (107, 1, 'Gesundheit'), (107, 2, 'Santé'), (107, 3, 'Salute'),
  (108, 1, 'Einnahmen weiterer Mitglieder'), (108, 2, 'Revenus des autres membres'), (108, 3, 'Entrate degli altri membri'),
  (109, 1, 'Belastungen'), (109, 2, 'Charges'), (109, 3, 'Oneri'),
  (110, 1, 'Finanzen, Arbeit und Familie'), (110, 2, 'Finances, travail et famille'), (110, 3, 'Finanze, lavoro e famiglia'),
  (111, 1, 'Gesundheit und Wohnen'), (111, 2, 'Santé et logement'), (111, 3, 'Salute e alloggio'),
  (112, 1, 'Soziales und stationäre Einrichtung'), (112, 2, 'Social et établissement'), (112, 3, 'Sociale e istituto'),
  (113, 1, 'Budget'), (113, 2, 'Budget'), (113, 3, 'Budget'),
  (114, 1, 'Verwaltung der Leistungen'), (114, 2, 'Gestion des prestations'), (114, 3, 'Gestione delle prestazioni'),
  (115, 1, 'Verwaltung der Leistungen (ALBV)'), (115, 2, 'Gestion des prestations (AVPA)'), (115, 3, 'Gestione delle prestazioni (AA)'),
  (116, 1, 'Verwaltung der Leistungen (ZL ZH)'), (116, 2, 'Gestion des prestations (PC ZH)'), (116, 3, 'Gestione delle prestazioni (PC ZH)'),
  (117, 1, 'Merkmale (Seite 1)'), (117, 2, 'Caractéristiques (page 1)'), (117, 3, 'Caratteristiche (pagina 1)'),
  (118, 1, 'Merkmale (Seite 2)'), (118, 2, 'Caractéristiques (page 2)'), (118, 3, 'Caratteristiche (pagina 2)'),
  (119, 1, 'Merkmale (Seite 3)'), (119, 2, 'Caractéristiques (page 3)'), (119, 3, 'Caratteristiche (pagina 3)'),
  (120, 1, 'Merkmale (Seite 4)'), (120, 2, 'Caractéristiques (page 4)'), (120, 3, 'Caratteristiche (pagina 4)'),
  (121, 1, 'Informationen zum Dossier'), (121, 2, 'Informations sur le dossier'), (121, 3, 'Informazioni sull''incarto'),
  (122, 1, 'Integrationsbemühungen'), (122, 2, 'Efforts d''intégration'), (122, 3, 'Sforzi d''integrazione'),
  (123, 1, 'Integrationszulagen'), (123, 2, 'Suppléments d''intégration'), (123, 3, 'Supplementi d''integrazione'),
  (124, 1, 'Detaillierung der Integrationszulagen'), (124, 2, 'Détail des suppléments d''intégration'), (124, 3, 'Dettaglio dei supplementi d''integrazione'),
  (125, 1, 'Bedarf'), (125, 2, 'Besoins'), (125, 3, 'Fabbisogno'),
  (126, 1, 'Betrag der Integrationszulage'), (126, 2, 'Montant du supplément d''intégration'), (126, 3, 'Importo del supplemento d''integrazione'),
  (127, 1, 'Integrationsbemühungen der Mitglieder'), (127, 2, 'Efforts d''intégration des membres'), (127, 3, 'Sforzi d''integrazione dei membri');
insert into str_help_text (help_id, sprache_id, bezeichnung, help_text) values
  (101, 1, 'Identifikation der antragstellenden Person', '<html><head><title>Identifikation der antragstellenden Person</title></head><body><h3>Identifikation der antragstellenden Person</h3><p>Angaben zur antragstellenden Person und zum Dossier: Leistungsart, Erhebungsjahr, Zuständigkeit, Name und Wohnsitz.</p></body></html>'),
  (101, 2, 'Identification du requérant', '<html><head><title>Identification du requérant</title></head><body><h3>Identification du requérant</h3><p>Données sur le requérant et le dossier : type de prestation, année d''enquête, compétence, nom et domicile.</p></body></html>'),
  (101, 3, 'Identificazione del richiedente', '<html><head><title>Identificazione del richiedente</title></head><body><h3>Identificazione del richiedente</h3><p>Dati sul richiedente e sull''incarto: tipo di prestazione, anno di rilevazione, competenza, nome e domicilio.</p></body></html>'),
  (102, 1, 'Demographie der antragstellenden Person', '<html><head><title>Demographie der antragstellenden Person</title></head><body><h3>Demographie der antragstellenden Person</h3><p>Geburtsdatum, Geschlecht, Zivilstand, Nationalität und Aufenthaltsstatus der antragstellenden Person sowie die Grösse von Haushalt und Unterstützungseinheit.</p></body></html>'),
  (102, 2, 'Démographie du requérant', '<html><head><title>Démographie du requérant</title></head><body><h3>Démographie du requérant</h3><p>Date de naissance, sexe, état civil, nationalité et statut de séjour du requérant ainsi que la taille du ménage et de l''unité d''assistance.</p></body></html>'),
  (102, 3, 'Demografia del richiedente', '<html><head><title>Demografia del richiedente</title></head><body><h3>Demografia del richiedente</h3><p>Data di nascita, sesso, stato civile, nazionalità e statuto di soggiorno del richiedente e grandezza dell''economia domestica e dell''unità di sostegno.</p></body></html>'),
  (103, 1, 'Weitere Mitglieder der Unterstützungseinheit', '<html><head><title>Weitere Mitglieder der Unterstützungseinheit</title></head><body><h3>Weitere Mitglieder der Unterstützungseinheit</h3><p>Alle weiteren Personen, die zur Unterstützungseinheit gehören. Mit «Neues Mitglied» wird eine Person hinzugefügt.</p></body></html>'),
  (103, 2, 'Autres membres de l''unité d''assistance', '<html><head><title>Autres membres de l''unité d''assistance</title></head><body><h3>Autres membres de l''unité d''assistance</h3><p>Toutes les autres personnes qui font partie de l''unité d''assistance. «Nouveau membre» ajoute une personne.</p></body></html>'),
  (103, 3, 'Altri membri dell''unità di sostegno', '<html><head><title>Altri membri dell''unità di sostegno</title></head><body><h3>Altri membri dell''unità di sostegno</h3><p>Tutte le altre persone che fanno parte dell''unità di sostegno. «Nuovo membro» aggiunge una persona.</p></body></html>'),
  (104, 1, 'Weitere Mitglieder des Haushalts', '<html><head><title>Weitere Mitglieder des Haushalts</title></head><body><h3>Weitere Mitglieder des Haushalts</h3><p>Personen, die im Haushalt leben, aber nicht zur Unterstützungseinheit gehören.</p></body></html>'),
  (104, 2, 'Autres membres du ménage', '<html><head><title>Autres membres du ménage</title></head><body><h3>Autres membres du ménage</h3><p>Personnes qui vivent dans le ménage sans faire partie de l''unité d''assistance.</p></body></html>'),
  (104, 3, 'Altri membri dell''economia domestica', '<html><head><title>Altri membri dell''economia domestica</title></head><body><h3>Altri membri dell''economia domestica</h3><p>Persone che vivono nell''economia domestica senza far parte dell''unità di sostegno.</p></body></html>'),
  (105, 1, 'Wohnsituation', '<html><head><title>Wohnsituation</title></head><body><h3>Wohnsituation</h3><p>Wohnstatus, Wohnungsgrösse und Mietkosten.</p></body></html>'),
  (105, 2, 'Logement', '<html><head><title>Logement</title></head><body><h3>Logement</h3><p>Statut du logement, taille du logement et loyer.</p></body></html>'),
  (105, 3, 'Alloggio', '<html><head><title>Alloggio</title></head><body><h3>Alloggio</h3><p>Statuto dell''alloggio, grandezza dell''alloggio e pigione.</p></body></html>'),
  (106, 1, 'Arbeit und Ausbildung', '<html><head><title>Arbeit und Ausbildung</title></head><body><h3>Arbeit und Ausbildung</h3><p>Erwerbssituation, Beruf und Ausbildung der antragstellenden Person.</p></body></html>'),
  (106, 2, 'Travail et formation', '<html><head><title>Travail et formation</title></head><body><h3>Travail et formation</h3><p>Situation professionnelle, profession et formation du requérant.</p></body></html>'),
  (106, 3, 'Lavoro e formazione', '<html><head><title>Lavoro e formazione</title></head><body><h3>Lavoro e formazione</h3><p>Situazione professionale, professione e formazione del richiedente.</p></body></html>'),
  (107, 1, 'Gesundheit', '<html><head><title>Gesundheit</title></head><body><h3>Gesundheit</h3><p>Krankenversicherung und Pflege im Haushalt.</p></body></html>'),
  (107, 2, 'Santé', '<html><head><title>Santé</title></head><body><h3>Santé</h3><p>Assurance-maladie et soins dans le ménage.</p></body></html>'),
  (107, 3, 'Salute', '<html><head><title>Salute</title></head><body><h3>Salute</h3><p>Assicurazione malattie e cure nell''economia domestica.</p></body></html>'),
  (114, 1, 'Verwaltung der Leistungen', '<html><head><title>Verwaltung der Leistungen</title></head><body><h3>Verwaltung der Leistungen</h3><p>Antrag, Auszahlungen und Abschluss der Leistung. Diese Sektion gilt nicht für die Alimentenbevorschussung.</p></body></html>'),
  (114, 2, 'Gestion des prestations', '<html><head><title>Gestion des prestations</title></head><body><h3>Gestion des prestations</h3><p>Demande, versements et clôture de la prestation. Cette section ne s''applique pas aux avances sur pensions alimentaires.</p></body></html>'),
  (114, 3, 'Gestione delle prestazioni', '<html><head><title>Gestione delle prestazioni</title></head><body><h3>Gestione delle prestazioni</h3><p>Domanda, versamenti e chiusura della prestazione. Questa sezione non vale per l''anticipo alimenti.</p></body></html>'),
  (115, 1, 'Verwaltung der Leistungen (ALBV)', '<html><head><title>Verwaltung der Leistungen (ALBV)</title></head><body><h3>Verwaltung der Leistungen (ALBV)</h3><p>Antrag, Auszahlungen und Abschluss der Alimentenbevorschussung, je Person.</p></body></html>'),
  (115, 2, 'Gestion des prestations (AVPA)', '<html><head><title>Gestion des prestations (AVPA)</title></head><body><h3>Gestion des prestations (AVPA)</h3><p>Demande, versements et clôture des avances sur pensions alimentaires, par personne.</p></body></html>'),
  (115, 3, 'Gestione delle prestazioni (AA)', '<html><head><title>Gestione delle prestazioni (AA)</title></head><body><h3>Gestione delle prestazioni (AA)</h3><p>Domanda, versamenti e chiusura dell''anticipo alimenti, per persona.</p></body></html>'),
  (1001, 1, 'Leistungsart', '<html><head><title>V1.00 Leistungsart</title></head><body><h3>Leistungsart</h3><p>Art der Sozialleistung, die das Dossier beschreibt. Sie bestimmt, welche Sektionen und Felder gelten; ein Wechsel ist nur innerhalb derselben Leistungsklasse möglich.</p><p>Var 1.00</p></body></html>'),
  (1001, 2, 'Type de prestation', '<html><head><title>V1.00 Type de prestation</title></head><body><h3>Type de prestation</h3><p>Type de prestation sociale décrite par le dossier. Il détermine les sections et champs applicables ; un changement n''est possible qu''au sein de la même classe de prestations.</p><p>Var 1.00</p></body></html>'),
  (1001, 3, 'Tipo di prestazione', '<html><head><title>V1.00 Tipo di prestazione</title></head><body><h3>Tipo di prestazione</h3><p>Tipo di prestazione sociale descritta dall''incarto. Determina le sezioni e i campi applicabili; un cambiamento è possibile solo all''interno della stessa classe di prestazioni.</p><p>Var 1.00</p></body></html>'),
  (1002, 1, 'Erhebungsjahr', '<html><head><title>V1.01 Erhebungsjahr</title></head><body><h3>Erhebungsjahr</h3><p>Jahr, für das die Angaben des Dossiers erhoben werden.</p><p>Var 1.01</p></body></html>'),
  (1002, 2, 'Année d''enquête', '<html><head><title>V1.01 Année d''enquête</title></head><body><h3>Année d''enquête</h3><p>Année pour laquelle les données du dossier sont relevées.</p><p>Var 1.01</p></body></html>'),
  (1002, 3, 'Anno di rilevazione', '<html><head><title>V1.01 Anno di rilevazione</title></head><body><h3>Anno di rilevazione</h3><p>Anno per il quale sono rilevati i dati dell''incarto.</p><p>Var 1.01</p></body></html>'),
  (1003, 1, 'Name', '<html><head><title>V2.01 Name</title></head><body><h3>Name</h3><p>Familienname der antragstellenden Person.</p><p>Var 2.01</p></body></html>'),
  (1003, 2, 'Nom', '<html><head><title>V2.01 Nom</title></head><body><h3>Nom</h3><p>Nom de famille du requérant.</p><p>Var 2.01</p></body></html>'),
  (1003, 3, 'Cognome', '<html><head><title>V2.01 Cognome</title></head><body><h3>Cognome</h3><p>Cognome del richiedente.</p><p>Var 2.01</p></body></html>'),
  (1004, 1, 'Postleitzahl', '<html><head><title>V2.06 Postleitzahl</title></head><body><h3>Postleitzahl</h3><p>Postleitzahl des zivilrechtlichen Wohnsitzes. Ort und politische Gemeinde werden aus der Postleitzahl bestimmt; die Suche listet die Orte des Erhebungsjahres.</p><p>Var 2.06</p></body></html>'),
  (1004, 2, 'Numéro postal', '<html><head><title>V2.06 Numéro postal</title></head><body><h3>Numéro postal</h3><p>Numéro postal du domicile civil. La localité et la commune politique sont déterminées à partir du numéro postal ; la recherche liste les localités de l''année d''enquête.</p><p>Var 2.06</p></body></html>'),
  (1004, 3, 'Numero postale', '<html><head><title>V2.06 Numero postale</title></head><body><h3>Numero postale</h3><p>Numero postale del domicilio civile. La località e il comune politico sono determinati dal numero postale; la ricerca elenca le località dell''anno di rilevazione.</p><p>Var 2.06</p></body></html>'),
  (1005, 1, 'Geburtsdatum', '<html><head><title>V4.01 Geburtsdatum</title></head><body><h3>Geburtsdatum</h3><p>Geburtsdatum der antragstellenden Person (tt.mm.jjjj).</p><p>Var 4.01</p></body></html>'),
  (1005, 2, 'Date de naissance', '<html><head><title>V4.01 Date de naissance</title></head><body><h3>Date de naissance</h3><p>Date de naissance du requérant (jj.mm.aaaa).</p><p>Var 4.01</p></body></html>'),
  (1005, 3, 'Data di nascita', '<html><head><title>V4.01 Data di nascita</title></head><body><h3>Data di nascita</h3><p>Data di nascita del richiedente (gg.mm.aaaa).</p><p>Var 4.01</p></body></html>'),
  (1006, 1, 'Geschlecht', '<html><head><title>V4.02 Geschlecht</title></head><body><h3>Geschlecht</h3><p>Geschlecht der antragstellenden Person.</p><p>Var 4.02</p></body></html>'),
  (1006, 2, 'Sexe', '<html><head><title>V4.02 Sexe</title></head><body><h3>Sexe</h3><p>Sexe du requérant.</p><p>Var 4.02</p></body></html>'),
  (1006, 3, 'Sesso', '<html><head><title>V4.02 Sesso</title></head><body><h3>Sesso</h3><p>Sesso del richiedente.</p><p>Var 4.02</p></body></html>'),
  (1007, 1, 'Erlernter Beruf', '<html><head><title>V7.09 Erlernter Beruf</title></head><body><h3>Erlernter Beruf</h3><p>Zuletzt erlernter Beruf; über die Suche wählbar. «Keinen», wenn kein Beruf erlernt wurde.</p><p>Var 7.09</p></body></html>'),
  (1007, 2, 'Profession apprise', '<html><head><title>V7.09 Profession apprise</title></head><body><h3>Profession apprise</h3><p>Dernière profession apprise ; à choisir par la recherche. «Aucune» si aucune profession n''a été apprise.</p><p>Var 7.09</p></body></html>'),
  (1007, 3, 'Professione appresa', '<html><head><title>V7.09 Professione appresa</title></head><body><h3>Professione appresa</h3><p>Ultima professione appresa; da scegliere con la ricerca. «Nessuna» se non è stata appresa alcuna professione.</p><p>Var 7.09</p></body></html>'),
  (1008, 1, 'Berufliche Tätigkeit', '<html><head><title>V7.10 Berufliche Tätigkeit</title></head><body><h3>Berufliche Tätigkeit</h3><p>Letzte oder gegenwärtige berufliche Tätigkeit; über die Suche wählbar.</p><p>Var 7.10</p></body></html>'),
  (1008, 2, 'Activité professionnelle', '<html><head><title>V7.10 Activité professionnelle</title></head><body><h3>Activité professionnelle</h3><p>Dernière activité professionnelle ou activité actuelle ; à choisir par la recherche.</p><p>Var 7.10</p></body></html>'),
  (1008, 3, 'Attività professionale', '<html><head><title>V7.10 Attività professionale</title></head><body><h3>Attività professionale</h3><p>Ultima attività professionale o attività attuale; da scegliere con la ricerca.</p><p>Var 7.10</p></body></html>');
insert into str_datenkatalog (feldnr) values
  ('V01.00'), ('V01.01;gem_slt'), ('V01.01;j'), ('V01.02'), ('V01.03'),
  ('V01.04'), ('V01.05'), ('V02.01'), ('V02.02'), ('V02.03'),
  ('V02.04'), ('V02.05'), ('V02.06'), ('V02.07;ort'), ('V03.01'),
  ('V03.02;ort'), ('V03.03'), ('V03.04;ort'), ('V03.05'), ('V03.05;chk'),
  ('V03.06'), ('V03.06;chk'), ('V03.07'), ('V03.08'), ('V03.08;chk'),
  ('V03.09'), ('V03.10'), ('V03.10;chk'), ('V03.11'), ('V03.12'),
  ('V04.01'), ('V04.02'), ('V04.03'), ('V04.04'), ('V04.05'),
  ('V04.06'), ('V04.06;chk'), ('V04.07'), ('V04.08'), ('V04.09'),
  ('V04.10'), ('V04.11'), ('V05.i.1'), ('V05.i.10'), ('V05.i.11'),
  ('V05.i.12'), ('V05.i.2'), ('V05.i.3'), ('V05.i.4'), ('V05.i.5'),
  ('V05.i.6'), ('V05.i.7'), ('V05.i.8'), ('V05.i.9'), ('V05.p.01'),
  ('V05.p.02'), ('V05.p.03'), ('V05.p.03;1'), ('V05.p.04'), ('V05.p.05'),
  ('V05.p.06'), ('V05.p.07'), ('V05.p.07;chk'), ('V05.p.08'), ('V05.p.09'),
  ('V05.p.101'), ('V05.p.102'), ('V05.p.103'), ('V05.p.104'), ('V05.p.11'),
  ('V05.p.12'), ('V05.p.13'), ('V05.p.14'), ('V05.p.15'), ('V05.p.16'),
  ('V06.01'), ('V06.02'), ('V06.03'), ('V06.04'), ('V07.011'),
  ('V07.012'), ('V07.013'), ('V07.014'), ('V07.021'), ('V07.022'),
  ('V07.03'), ('V07.04'), ('V07.05'), ('V07.06'), ('V07.07'),
  ('V07.08'), ('V07.09'), ('V07.09;chk'), ('V07.10'), ('V07.10;chk'),
  ('V07.11'), ('V07.12'), ('V07.13'), ('V07.14'), ('V07.15'),
  ('V08.01'), ('V08.02'), ('V08.03'), ('V09.01'), ('V09.02'),
  ('V09.04'), ('V09.05'), ('V09.061'), ('V09.062'), ('V10.012'),
  ('V10.20'), ('V10.211'), ('V10.212'), ('V10.213'), ('V10.221'),
  ('V10.222'), ('V10.223'), ('V10.231'), ('V10.232'), ('V10.30'),
  ('V11.p.012'), ('V11.p.211'), ('V11.p.212'), ('V11.p.221'), ('V11.p.222'),
  ('V11.p.231'), ('V11.p.232'), ('V12.20'), ('V12.21'), ('V13.011'),
  ('V13.012'), ('V13.021'), ('V13.022'), ('V13.03'), ('V13.041'),
  ('V13.042'), ('V14.27'), ('V14.28'), ('V15.01'), ('V15.02'),
  ('V15.03'), ('V15.04'), ('V15.0401'), ('V15.0402'), ('V15.0403'),
  ('V15.0404'), ('V15.0405'), ('V15.0406'), ('V15.0407'), ('V15.0408'),
  ('V15.0409'), ('V15.0410'), ('V15.0411'), ('V15.0412'), ('V15.0413'),
  ('V15.0414'), ('V15.0415'), ('V15.0416'), ('V15.0417'), ('V15.0418'),
  ('V15.051'), ('V15.052'), ('V15.06'), ('V15.08'), ('V15.09'),
  ('V15.11'), ('V15.12'), ('V15.13'), ('V15.14'), ('V15.15'),
  ('V15.16'), ('V15.17'), ('V15.18'), ('V15.19'), ('V15.20'),
  ('V15.21'), ('V15.22'), ('V16.01'), ('V16.02'), ('V16.03'),
  ('V16.04'), ('V16.05'), ('V40.0.1'), ('V40.0.11'), ('V40.0.12'),
  ('V40.0.13'), ('V40.0.14'), ('V40.0.15'), ('V40.p.1'), ('V40.p.11'),
  ('V40.p.12'), ('V40.p.13'), ('V40.p.14'), ('V40.p.15'), ('V99.01'),
  ('V99.02'), ('V99.03'), ('V99.04'), ('V99.06;chk'), ('V99.07'),
  ('V99.10'), ('V99.12'), ('V99.13'), ('V99.14'), ('V99.19'),
  ('V99.20'), ('V99.p.03'), ('V99.p.06;chk');
insert into str_label (varno, sprache_id, bezeichnung) values
  ('BUTTON_ALLE_BEMUEHUNGEN_LOESCHEN', 1, 'Alle Bemühungen löschen'), ('BUTTON_ALLE_ZULAGEN_LOESCHEN', 1, 'Alle Zulagen löschen'), ('BUTTON_ANFANGSZUSTAND_JETZT_KLASSIEREN', 1, 'Anfangszustand jetzt klassieren'),
  ('BUTTON_BETRAEGE_LOESCHEN', 1, 'Beträge löschen'), ('BUTTON_MITGLIED_LOESCHEN', 1, 'Mitglied löschen'), ('BUTTON_NEUES_MITGLIED', 1, 'Neues Mitglied'),
  ('BUTTON_TOTAL_UEBERTRAGEN', 1, 'Total übertragen in Gesamter Auszahlungsbetrag'), ('BUTTON_UPI', 1, 'UPI'), ('LABEL_ALLE_MITGLIEDER_DES_HAUSHALTES', 1, 'Alle Mitglieder des Haushaltes'),
  ('LABEL_AM_STICHTAG_ZU_BEANTWORTEN', 1, 'Am Stichtag oder bei Abschluss des Dossiers zu beantworten'), ('LABEL_ANDERE_UND_ZWAR', 1, 'Andere, und zwar:'), ('LABEL_ANTRAGSTELLENDE_PERSON', 1, 'Antragstellende Person'),
  ('LABEL_ARBEIT_UND_AUSBILDUNG', 1, 'Arbeit und Ausbildung'), ('LABEL_AUFENTHALTSORT', 1, 'Aufenthaltsort, wenn anders als Wohnsitz'), ('LABEL_BETRAG', 1, 'Betrag:'),
  ('LABEL_BUDGET', 1, 'Budget'), ('LABEL_EINKOMMEN_TOTAL', 1, 'Einkommen Total'), ('LABEL_EINNAHMEN_WEITERE_MITGLIEDER', 1, 'Einnahmen weiterer Mitglieder der UE'),
  ('LABEL_FINANZIELLE_BELASTUNGEN', 1, 'Finanzielle Belastungen der UE'), ('LABEL_FINANZ_BERUF_FAMILIE', 1, 'Finanz / Beruf / Familie'), ('LABEL_GESUNDHEIT', 1, 'Gesundheit'),
  ('LABEL_GESUNDHEIT_WOHNEN', 1, 'Gesundheit / Unterkunft'), ('LABEL_INTEGRATIONSZULAGEN', 1, 'Integrationszulagen'), ('LABEL_KEINE_LEISTUNG', 1, 'Keine Leistung:'),
  ('LABEL_KOSTEN_KRANKENVERSICHERUNG_GESAMTE_UE', 1, 'Kosten Krankenversicherung (gesamte UE):'), ('LABEL_KRANKENVERSICHERUNG_ANTRAGSTELLENDEN_PERSON', 1, 'Krankenversicherung der antragstellenden Person:'), ('LABEL_LETZTES_MUTATIONSDATUM', 1, 'Letztes Mutationsdatum:'),
  ('LABEL_LETZTE_SPEICHERNDE_PERSON', 1, 'Letzte speichernde Person:'), ('LABEL_MATERIELLE_GRUNDSICHERUNG', 1, 'Materielle Grundsicherung'), ('LABEL_MONATLICHER_BRUTTOBEDARF', 1, 'Monatlicher Bruttobedarf'),
  ('LABEL_MONATLICHER_BRUTTOBEDARF_TOTAL', 1, 'Monatlicher Bruttobedarf Total'), ('LABEL_MONATLICHE_ZAHLUNGEN', 1, 'Monatliche Zahlungen'), ('LABEL_NUR_WENN_AUSZAHLUNG_LAENGER_ALS_6_MONATE', 1, 'Nur wenn letzte Auszahlung länger als 6 Monate zurückliegt:'),
  ('LABEL_SFR', 1, 'Sfr.'), ('LABEL_SITUATIONSBEDINGTE_LEISTUNGEN', 1, 'Situationsbedingte Leistungen'), ('LABEL_SONSTIGES', 1, 'Sonstiges'),
  ('LABEL_SOZIALE_GRUENDE_ODER_MASSNAHMEN', 1, 'Soziale Gründe oder Massnahmen'), ('LABEL_SOZIALES_STATIONAERE_EINRICHTUNG', 1, 'Soziales / stationäre Einrichtung'), ('LABEL_SUMME_INTEGRATIONSZULAGE_PLUS_EINKOMMENSBETR', 1, 'Summe Integrationszulage plus Einkommensfreibetrag:'), ('LABEL_TOTAL', 1, 'Total:'),
  ('LABEL_TOTAL_UE', 1, 'Total Erwerbseinkommen der Unterstützungseinheit:'), ('LABEL_UNTERSTUETZUNGSWOHNSITZ', 1, 'Unterstützungswohnsitz, wenn anders als Wohnsitz'), ('LABEL_UPI_ERLAEUTERUNG', 1, 'Ist die Sozialversicherungsnummer nicht angegeben, müssen folgende Felder für die Suche ausgefüllt sein: Name, Vorname, Geburtsdatum, Nationalität, Geburtsort und Geburtsland.'),
  ('LABEL_VERWALTUNG_LEISTUNGEN', 1, 'Verwaltung Leistungen'), ('LABEL_VERWALTUNG_LEISTUNGEN_ALBV', 1, 'Verwaltung Leistungen ALBV'), ('LABEL_WEITERE_MITGLIEDER_DES_HAUSHALTES', 1, 'Weitere Mitglieder des Haushaltes (ausserhalb der UE)'),
  ('LABEL_WEITERE_MITGLIEDER_IN_DER_UE', 1, 'Weitere Mitglieder der Unterstützungseinheit (UE)'), ('LABEL_WOHNSITUATION', 1, 'Wohnsituation'), ('LABEL_ZIVILRECHTLICHER_WOHNSITZ', 1, 'Zivilrechtlicher Wohnsitz'),
  ('TAB_ANTRAGSTELLENDE_PERSON', 1, '1. Antragstellende Person'), ('TAB_ARBEIT', 1, '2. Arbeit'), ('TAB_DEMOGRAFIE_WEITERER_MITGLIEDER', 1, 'Demografie weiterer Mitglieder der UE'),
  ('TAB_FAMILIE', 1, '3. Familie'), ('TAB_FINANZEN', 1, '1. Finanzen'), ('TAB_GESUNDHEIT', 1, '1. Gesundheit'),
  ('TAB_NUR_PERSONEN_UEBER_14_JAHRE', 1, 'Nur Personen über 14 Jahre'), ('TAB_SONSTIGES', 1, '3. Sonstiges'), ('TAB_SOZIALER_BEREICH', 1, '1. Sozialer Bereich/Diverse'),
  ('TAB_VERMITTLUNG_ZUR_UNTERBRINGUNG', 1, '2. Vermittlung zur Unterbringung in eine stationäre Einrichtung'), ('TAB_WOHNEN', 1, '2. Wohnen'), ('TAB_WOHNSITZ', 1, '2. Wohnsitz'),
  ('V01.00', 1, 'Leistungsart'), ('V01.01;gem_slt', 1, 'Gemeindecode/Institutionscode'), ('V01.01;j', 1, 'Erhebungsjahr'),
  ('V01.02', 1, 'Aufnahmedatum'), ('V01.03', 1, 'Kennnummer der antragstellenden Person (AHV-Nummer)'), ('V01.04', 1, 'Datum des Beginns der Anspruchberechtigung'),
  ('V01.05', 1, 'Sozialversicherungsnummer der antragstellenden Person (neue AHV-Nummer)'), ('V02.01', 1, 'Name'), ('V02.02', 1, 'Vorname'),
  ('V02.03', 1, 'Früherer Name'), ('V02.04', 1, 'Strasse, Nummer'), ('V02.06', 1, 'Postleitzahl'),
  ('V02.07;ort', 1, 'Name / Politischer Name / Kanton'), ('V03.01', 1, 'Postleitzahl'), ('V03.02;ort', 1, 'Name / Politischer Name / Kanton'),
  ('V03.03', 1, 'Postleitzahl'), ('V03.04;ort', 1, 'Name / Politischer Name / Kanton'), ('V03.05', 1, 'Bürgerort bzw. Ausländer/in'),
  ('V03.05;chk', 1, 'Ausland'), ('V03.06', 1, 'Wohnhaft in der Gemeinde seit (Jahr)'), ('V03.06;chk', 1, 'In Gemeinde seit mehr als 2 Jahren'),
  ('V03.07', 1, 'Tag/Monat'), ('V03.08', 1, 'Zuzug in die Gemeinde von (Gemeinde)'), ('V03.08;chk', 1, 'Zuzug aus Ausland'),
  ('V03.09', 1, 'Zuzug in die Gemeinde von (Land)'), ('V03.10', 1, 'Wohnhaft im Kanton seit (Jahr)'), ('V03.10;chk', 1, 'Im Kanton seit mehr als 2 Jahren'),
  ('V03.11', 1, 'Tag/Monat'), ('V03.12', 1, 'Zuzug in den Kanton von'), ('V04.01', 1, 'Geburtsdatum (tt.mm.jjjj)'),
  ('V04.02', 1, 'Geschlecht'), ('V04.03', 1, 'Zivilstand'), ('V04.04', 1, 'Nationalität'),
  ('V04.05', 1, 'Aufenthaltsstatus'), ('V04.06', 1, 'In der Schweiz seit wann'), ('V04.06;chk', 1, 'Seit Geburt'),
  ('V04.07', 1, 'Lebt im Haushalt allein'), ('V04.08', 1, 'Personen im gesamten Haushalt'), ('V04.09', 1, 'Personen in Unterstützungseinheit'),
  ('V04.10', 1, 'Geburtsort'), ('V04.11', 1, 'Geburtsland'), ('V05.i.1', 1, 'Beziehungstyp zur antragstellenden Person'),
  ('V05.i.10', 1, 'Nationalität'), ('V05.i.11', 1, 'Geburtsort'), ('V05.i.12', 1, 'Geburtsland'),
  ('V05.i.2', 1, 'Separate Unterstützung (eigenes Dossier)'), ('V05.i.3', 1, 'Kennnummer des HH-Mitglieds (AHV-Nummer)'), ('V05.i.4', 1, 'Sozialversicherungsnummer des HH-Mitglieds (neue AHV-Nummer)'),
  ('V05.i.5', 1, 'Name'), ('V05.i.6', 1, 'Vorname'), ('V05.i.7', 1, 'Früherer Name'),
  ('V05.i.8', 1, 'Geschlecht'), ('V05.i.9', 1, 'Geburtsdatum (tt.mm.jjjj)'), ('V05.p.01', 1, 'Beziehungstyp zur antragstellenden Person'),
  ('V05.p.02', 1, 'Geschlecht'), ('V05.p.03', 1, 'Geburtsjahr'), ('V05.p.03;1', 1, 'Tag und Monat'),
  ('V05.p.04', 1, 'Zivilstand'), ('V05.p.05', 1, 'Nationalität'), ('V05.p.06', 1, 'Aufenthaltsstatus'),
  ('V05.p.07', 1, 'In der Schweiz seit wann'), ('V05.p.07;chk', 1, 'Seit Geburt'), ('V05.p.08', 1, 'Sozialversicherungsnummer (neue AHV-Nummer)'),
  ('V05.p.09', 1, 'Höchste abgeschlossene Ausbildung'), ('V05.p.101', 1, 'Erwerbsituation'), ('V05.p.102', 1, 'Erwerbsituation'),
  ('V05.p.103', 1, 'Erwerbsituation'), ('V05.p.104', 1, 'Erwerbsituation'), ('V05.p.11', 1, 'Beschäftigungsgrad'),
  ('V05.p.12', 1, 'Name'), ('V05.p.13', 1, 'Vorname'), ('V05.p.14', 1, 'Früherer Name'),
  ('V05.p.15', 1, 'Geburtsort'), ('V05.p.16', 1, 'Geburtsland'), ('V06.01', 1, 'Wohnstatus'),
  ('V06.02', 1, 'Wohnungsgrösse gesamt'), ('V06.03', 1, 'Mietkosten ganze Wohnung'), ('V06.04', 1, 'Mietkosten anteilsmässig'),
  ('V07.011', 1, 'Erwerbsituation'), ('V07.012', 1, 'Erwerbsituation'), ('V07.013', 1, 'Erwerbsituation'),
  ('V07.014', 1, 'Erwerbsituation'), ('V07.021', 1, 'Normalarbeitszeit pro Woche'), ('V07.022', 1, 'Keine regelmassige Arbeitszeit'),
  ('V07.03', 1, 'Beschäftigungsgrad'), ('V07.04', 1, 'Hauptgrund für Teilzeit'), ('V07.05', 1, 'Weiterer Grund für Teilzeit'),
  ('V07.06', 1, 'Stempelbeginn (tt.mm.jjjj)'), ('V07.07', 1, 'Ausgesteuert'), ('V07.08', 1, 'Ausgesteuert seit (tt.mm.jjjj)'),
  ('V07.09', 1, 'Erlernter Beruf'), ('V07.09;chk', 1, 'Keinen'), ('V07.10', 1, 'Letzte oder gegenwärtige berufliche Tätigkeit'),
  ('V07.10;chk', 1, 'Keine'), ('V07.11', 1, 'Branche'), ('V07.12', 1, 'Wie oft in den letzten drei Jahren arbeitslos'),
  ('V07.13', 1, 'Höchste abgeschlossene Ausbildung'), ('V07.14', 1, 'Eine Ausbildung vor dem Abschluss abgebrochen'), ('V07.15', 1, 'Letzte abgebrochene Ausbildung'),
  ('V08.01', 1, 'IV-Eingliederungsmassnahmen'), ('V08.02', 1, 'Pflegebedürftige Personen im Haushalt insgesamt'), ('V08.03', 1, 'Pflege oder Betreuung durch'),
  ('V09.01', 1, 'Krankenversicherung Grundversicherung'), ('V09.02', 1, 'Krankenversicherung Zusatzversicherung'), ('V09.04', 1, 'Krankenkasse Name'),
  ('V09.05', 1, 'Krankenversicherungsprämie ganze UE'), ('V09.061', 1, 'Krankenkassenprämienzuschuss (IPV) ganze UE'), ('V10.012', 1, 'Erwerbs-einkommen'),
  ('V10.20', 1, 'Anwendung SKOS-Richtlinien 2005'), ('V10.211', 1, 'Integrationszulage mit Hindernis (MIZ)'), ('V10.213', 1, 'Grund der Massnahme'),
  ('V10.221', 1, 'Integrationszulage ohne Hindernis (IZU)'), ('V10.223', 1, 'Grund der Massnahme'), ('V10.231', 1, 'Einkommensfreibetrag (EFB)'),
  ('V10.30', 1, 'Erhalten weitere Mitglieder der Unterstützungseinheit Erwerbseinkommen, Sozialversicherungsleistung oder Unterhaltsbeiträge?'), ('V13.011', 1, 'Weitere Versicherungsprämien'), ('V13.021', 1, 'Schuldenbelastung inkl. Steuerschulden (Schätzung)'),
  ('V13.03', 1, 'Einkommenspfändung'), ('V13.041', 1, 'Unterhaltsbeitrag an Ehepartner bzw. Kinder'), ('V15.01', 1, 'Antrag'),
  ('V15.02', 1, 'Frühere Unterstützung'), ('V15.03', 1, 'Dauer der letzten Unterstützung'), ('V15.04', 1, 'Bruttobedarf der Unterstützungseinheit'),
  ('V15.0401', 1, 'Grundbedarf I'), ('V15.0402', 1, 'Zuschlag zum Grundbedarf I'), ('V15.0403', 1, 'Grundbedarf II'),
  ('V15.0404', 1, 'Angerechnete Miet-/Wohnkosten'), ('V15.0405', 1, 'Medizinische Grundversorgung'), ('V15.0406', 1, 'Allgemeine Erwerbsunkosten (Pauschale)'),
  ('V15.0407', 1, 'Spezielle Erwerbsunkosten'), ('V15.0408', 1, 'Kosten für Kinderbetreuung'), ('V15.0409', 1, 'Schule und Erstausbildung'),
  ('V15.0410', 1, 'Therapie-, Klinik- oder Heimkosten'), ('V15.0411', 1, 'Pauschale für Personen in stationären Einrichtungen (Sackgeld)'), ('V15.0412', 1, 'Weitere sonstige Leistungen'),
  ('V15.0413', 1, 'Grundbedarf'), ('V15.0414', 1, 'Minus: Sanktion'), ('V15.0415', 1, 'Total der Minimalen Integrationszulagen'),
  ('V15.0416', 1, 'Total der Integrationszulagen für Nichterwerbstätige'), ('V15.0417', 1, 'Total der Einkommensfreibeträge EFB'), ('V15.0418', 1, 'Effektive Erwerbsunkosten'),
  ('V15.051', 1, 'Berechneter Nettobedarf gemäss SKOS'), ('V15.052', 1, 'Zugesprochene Leistung'), ('V15.06', 1, 'Datum der ersten Auszahlung (mm.jjjj)'),
  ('V15.08', 1, 'Gesamter Auszahlungsbetrag seit Jahresbeginn'), ('V15.09', 1, 'Gesamter Auszahlungsbetrag seit Jahresbeginn Krankheitskosten'), ('V15.11', 1, 'Januar'),
  ('V15.12', 1, 'Februar'), ('V15.13', 1, 'März'), ('V15.14', 1, 'April'),
  ('V15.15', 1, 'Mai'), ('V15.16', 1, 'Juni'), ('V15.17', 1, 'Juli'),
  ('V15.18', 1, 'August'), ('V15.19', 1, 'September'), ('V15.20', 1, 'Oktober'),
  ('V15.21', 1, 'November'), ('V15.22', 1, 'Dezember'), ('V16.01', 1, 'Hat die UE für den Monat Dezember eine Zahlung erhalten'),
  ('V16.02', 1, 'Datum der letzten Auszahlung (mm.jjjj)'), ('V16.03', 1, 'Auszahlungsbeträge als Überbrückung vorrangiger Leistungen gewährt'), ('V16.04', 1, 'Hauptgrund für die Beendigung der Unterstützungszahlung'),
  ('V16.05', 1, 'Dossier abgeschlossen am (mm.jjjj)'), ('V40.0.1', 1, 'Antragsart'), ('V40.0.11', 1, 'Zugesprochene Leistung'),
  ('V40.0.12', 1, 'Datum erste Zahlung (mm.jjjj)'), ('V40.0.13', 1, 'Gesamter Auszahlungsbetrag seit Jahresbeginn'), ('V40.0.14', 1, 'Hat die Person für den Monat Dezember eine Zahlung erhalten'),
  ('V40.0.15', 1, 'Datum letzte Zahlung (mm.jjjj)'), ('V99.01', 1, 'Evsara benutzende Person'), ('V99.10', 1, 'Total Einnahmen aller weiteren Mitglieder der Unterstützungseinheit'),
  ('V99.12', 1, 'Total Einkommen UE'), ('V99.13', 1, 'Total'), ('V99.14', 1, 'Geburtsjahr');
update str_datenkatalog set help_id = h.help_id from (values ('V01.00', 1001), ('V01.01;j', 1002), ('V02.01', 1003), ('V02.06', 1004), ('V04.01', 1005), ('V04.02', 1006), ('V07.09', 1007), ('V07.10', 1008)) h (feldnr, help_id) where str_datenkatalog.feldnr = h.feldnr;
insert into str_filterfarbe (feldnr, leistungsfilter_id, filterfarbe) values
  ('V01.00', 1, 'rot'), ('V01.01;gem_slt', 1, 'rot'), ('V01.01;j', 1, 'rot'), ('V01.02', 1, 'rot'),
  ('V01.04', 1, 'rotgelb'), ('V01.05', 1, 'rot'), ('V02.01', 1, 'rot'), ('V02.02', 1, 'rot'),
  ('V02.06', 1, 'rot'), ('V03.05', 1, 'rot'), ('V04.01', 1, 'rot'), ('V04.02', 1, 'rot'),
  ('V04.03', 1, 'rot'), ('V04.04', 1, 'rot'), ('V04.05', 1, 'rot'), ('V04.07', 1, 'rot'),
  ('V04.08', 1, 'rot'), ('V04.09', 1, 'rot'), ('V04.10', 1, 'tuerkisgrau'), ('V06.01', 1, 'rot'),
  ('V07.011', 1, 'rot'), ('V07.09', 1, 'rotgelb'), ('V07.10', 1, 'rotgelb'), ('V99.01', 1, 'rot'),
  ('V01.00', 2, 'rot'), ('V01.01;gem_slt', 2, 'rot'), ('V01.01;j', 2, 'rot'), ('V01.02', 2, 'rot'),
  ('V01.04', 2, 'rotgelb'), ('V01.05', 2, 'rot'), ('V02.01', 2, 'rot'), ('V02.02', 2, 'rot'),
  ('V02.06', 2, 'rot'), ('V03.05', 2, 'grau'), ('V04.01', 2, 'rot'), ('V04.02', 2, 'rot'),
  ('V04.03', 2, 'rot'), ('V04.04', 2, 'rot'), ('V04.05', 2, 'rot'), ('V04.07', 2, 'rot'),
  ('V04.08', 2, 'rot'), ('V04.09', 2, 'rot'), ('V04.10', 2, 'tuerkisgrau'), ('V06.01', 2, 'rot'),
  ('V07.011', 2, 'rot'), ('V07.09', 2, 'grau'), ('V07.10', 2, 'rotgelb'), ('V99.01', 2, 'rot'),
  ('V01.00', 3, 'rot'), ('V01.01;gem_slt', 3, 'rot'), ('V01.01;j', 3, 'rot'), ('V01.02', 3, 'rot'),
  ('V01.04', 3, 'grau'), ('V01.05', 3, 'rot'), ('V02.01', 3, 'rot'), ('V02.02', 3, 'rot'),
  ('V02.06', 3, 'rot'), ('V03.05', 3, 'grau'), ('V04.01', 3, 'rot'), ('V04.02', 3, 'rot'),
  ('V04.03', 3, 'rot'), ('V04.04', 3, 'rot'), ('V04.05', 3, 'rot'), ('V04.07', 3, 'rot'),
  ('V04.08', 3, 'rot'), ('V04.09', 3, 'rot'), ('V04.10', 3, 'tuerkisgrau'), ('V06.01', 3, 'rot'),
  ('V07.011', 3, 'rot'), ('V07.09', 3, 'grau'), ('V07.10', 3, 'grau'), ('V99.01', 3, 'rot'),
  ('V01.00', 4, 'rot'), ('V01.01;gem_slt', 4, 'rot'), ('V01.01;j', 4, 'rot'), ('V01.02', 4, 'grau'),
  ('V01.04', 4, 'rot'), ('V01.05', 4, 'rot'), ('V02.01', 4, 'rot'), ('V02.02', 4, 'rot'),
  ('V02.06', 4, 'rot'), ('V03.05', 4, 'rot'), ('V04.01', 4, 'rot'), ('V04.02', 4, 'rot'),
  ('V04.03', 4, 'grau'), ('V04.04', 4, 'rot'), ('V04.05', 4, 'grau'), ('V04.06', 4, 'grau'),
  ('V04.07', 4, 'rot'), ('V04.08', 4, 'rot'), ('V04.09', 4, 'rot'), ('V04.10', 4, 'tuerkisgrau'),
  ('V06.01', 4, 'grau'), ('V07.011', 4, 'grau'), ('V07.09', 4, 'grau'), ('V07.10', 4, 'grau'),
  ('V99.01', 4, 'rot');
insert into str_tabsprung (leistungsfilter_id, von_variable, von_sektion_id, nach_variable_nr, nach_sektion_id) values
  (4, 'V01.01;gem_slt', 101, 'V01.04', 101), (4, 'V04.04', 102, 'V04.10', 102), (1, 'V02.03', 101, 'V02.04', 101), (1, 'V03.12', 101, 'V04.01', 102);

-- administration (issue 14): the Dalrivik variant's rights; institutions with the master data's assignments
-- (v_sh_zustaendigkeit) for Gemeinde-Institution einrichten; Littau, a municipality merged away (inactive)
update recht set b_dalrivik = 1 where recht_id between 60 and 64;
insert into gemeinde (gemeinde_id, name, kanton_id, gmf_status_id, dat_von, dat_bis) values (1058, 'Littau', 3, 'I', '1960-01-01', '2009-12-31');
insert into sozialleistungstraeger (sozialleistungstraeger_id, name1, adresse1, plz, ort, dat_von, dat_bis, ins_dat, mut_dat, mut_usr) values
  (4, 'Regionaler Sozialdienst Bern-Biel', 'Predigergasse 5', '3011', 'Bern', '2000-01-01', null, localtimestamp(0), localtimestamp(0), 1),
  (5, 'Sozialamt Luzern-Littau', 'Obergrundstrasse 1', '6003', 'Luzern', '2000-01-01', '2015-12-31', localtimestamp(0), localtimestamp(0), 1);
insert into zustaendigkeit (zustaendigkeit_id, sozialleistungstraeger_id, gemeinde_id, sh_leistungstyp_id, dat_von, dat_bis) values
  (1, 1, 230, 1, '2000-01-01', null), (2, 1, 230, 25, '2000-01-01', null), (3, 2, 261, 1, '2000-01-01', null), (4, 2, 261, 25, '2000-01-01', null),
  (5, 3, 355, 1, '2000-01-01', null), (6, 4, 351, 1, '2000-01-01', null), (7, 4, 371, 1, '2000-01-01', '2019-12-31'), (8, 4, 351, 25, '2005-01-01', null),
  (9, 5, 1061, 1, '2000-01-01', '2015-12-31'), (10, 5, 1058, 1, '2000-01-01', '2009-12-31');
update key_generator set last_key = 5 where table_name = 'sozialleistungstraeger';

-- sedex (issue 13): captions of the options' sedex tab by label Tag, labels of the steps of the asynchronous mode
insert into sedex_option_bez (sedex_option_id, sprache_id, bezeichnung) values
  (1, 1, 'Sender-ID:'), (2, 1, 'Präfix der Nachrichten-ID:'), (3, 1, 'Anzahl Wiederholungen:'), (4, 1, 'Wartezeit (Sek.):'),
  (5, 1, 'Monitoring-URL:'), (6, 1, 'Aktiv:'), (7, 1, 'Basis-URL:'), (8, 1, 'Nachrichtentyp:'), (9, 1, 'Antwort-Timeout (Sek.):'),
  (10, 1, 'Aktiv:'), (11, 1, 'Empfänger-ID:'), (12, 1, 'Nachrichtentyp:'), (13, 1, 'Home-Verzeichnis:'), (14, 1, 'Ausgang (outbox):'),
  (15, 1, 'Eingang (inbox):'), (16, 1, 'Quittungen (receipts):'), (18, 1, 'Antwort-Timeout (Sek.):'), (19, 1, 'Backup ausführen:'),
  (1, 2, 'ID expéditeur :'), (2, 2, 'Préfixe de l''ID de message :'), (3, 2, 'Nombre de répétitions :'), (4, 2, 'Attente (sec.) :'),
  (5, 2, 'URL de monitoring :'), (6, 2, 'Actif :'), (7, 2, 'URL de base :'), (8, 2, 'Type de message :'), (9, 2, 'Délai de réponse (sec.) :'),
  (10, 2, 'Actif :'), (11, 2, 'ID destinataire :'), (12, 2, 'Type de message :'), (13, 2, 'Répertoire home :'), (14, 2, 'Sortie (outbox) :'),
  (15, 2, 'Entrée (inbox) :'), (16, 2, 'Quittances (receipts) :'), (18, 2, 'Délai de réponse (sec.) :'), (19, 2, 'Exécuter la sauvegarde :'),
  (1, 3, 'ID mittente:'), (2, 3, 'Prefisso dell''ID messaggio:'), (3, 3, 'Numero di ripetizioni:'), (4, 3, 'Attesa (sec.):'),
  (5, 3, 'URL di monitoraggio:'), (6, 3, 'Attivo:'), (7, 3, 'URL di base:'), (8, 3, 'Tipo di messaggio:'), (9, 3, 'Timeout di risposta (sec.):'),
  (10, 3, 'Attivo:'), (11, 3, 'ID destinatario:'), (12, 3, 'Tipo di messaggio:'), (13, 3, 'Cartella home:'), (14, 3, 'Uscita (outbox):'),
  (15, 3, 'Entrata (inbox):'), (16, 3, 'Ricevute (receipts):'), (18, 3, 'Timeout di risposta (sec.):'), (19, 3, 'Eseguire il backup:');
insert into sedex_step_bez (sedex_step_typ_id, step_nr, sprache_id, bezeichnung) values
  (1, 1, 1, 'Nachricht erstellt'), (1, 2, 1, 'Nachricht in den Ausgang gestellt'), (1, 3, 1, 'Nachricht vom sedex-Adapter übernommen'),
  (1, 4, 1, 'Quittung des sedex-Adapters erhalten'), (1, 5, 1, 'Antwort der zentralen Plausibilisierung erhalten'), (1, 6, 1, 'Antwort eingelesen'),
  (1, 1, 2, 'Message créé'), (1, 2, 2, 'Message déposé dans la sortie'), (1, 3, 2, 'Message pris en charge par l''adaptateur sedex'),
  (1, 4, 2, 'Quittance de l''adaptateur sedex reçue'), (1, 5, 2, 'Réponse du contrôle central reçue'), (1, 6, 2, 'Réponse importée'),
  (1, 1, 3, 'Messaggio creato'), (1, 2, 3, 'Messaggio messo in uscita'), (1, 3, 3, 'Messaggio preso in carico dall''adattatore sedex'),
  (1, 4, 3, 'Ricevuta dell''adattatore sedex ricevuta'), (1, 5, 3, 'Risposta del controllo centrale ricevuta'), (1, 6, 3, 'Risposta importata');
-- dossier editor: the incomes of a member of the support unit (V11.p.0n1 has the income, V11.p.0n2 its amount per month)
insert into str_datenkatalog (feldnr) values ('V11.p.011'), ('V11.p.021'), ('V11.p.022'), ('V11.p.031'), ('V11.p.032'), ('V11.p.041'), ('V11.p.042');
insert into str_label (varno, sprache_id, bezeichnung) values
  ('V11.p.011', 1, 'Erwerbseinkommen'),
  ('V11.p.011', 2, 'Revenu d''une activité lucrative'),
  ('V11.p.011', 3, 'Reddito da attività lucrativa'),
  ('V11.p.012', 1, 'Erwerbseinkommen (Betrag pro Monat)'),
  ('V11.p.012', 2, 'Revenu d''une activité lucrative (montant par mois)'),
  ('V11.p.012', 3, 'Reddito da attività lucrativa (importo mensile)'),
  ('V11.p.021', 1, 'Sozialversicherungsleistungen'),
  ('V11.p.021', 2, 'Prestations des assurances sociales'),
  ('V11.p.021', 3, 'Prestazioni delle assicurazioni sociali'),
  ('V11.p.022', 1, 'Sozialversicherungsleistungen (Betrag pro Monat)'),
  ('V11.p.022', 2, 'Prestations des assurances sociales (montant par mois)'),
  ('V11.p.022', 3, 'Prestazioni delle assicurazioni sociali (importo mensile)'),
  ('V11.p.031', 1, 'Bedarfsabhängige Leistungen'),
  ('V11.p.031', 2, 'Prestations sous condition de ressources'),
  ('V11.p.031', 3, 'Prestazioni legate al bisogno'),
  ('V11.p.032', 1, 'Bedarfsabhängige Leistungen (Betrag pro Monat)'),
  ('V11.p.032', 2, 'Prestations sous condition de ressources (montant par mois)'),
  ('V11.p.032', 3, 'Prestazioni legate al bisogno (importo mensile)'),
  ('V11.p.041', 1, 'Übrige Einkommen'),
  ('V11.p.041', 2, 'Autres revenus'),
  ('V11.p.041', 3, 'Altri redditi'),
  ('V11.p.042', 1, 'Übrige Einkommen (Betrag pro Monat)'),
  ('V11.p.042', 2, 'Autres revenus (montant par mois)'),
  ('V11.p.042', 3, 'Altri redditi (importo mensile)')
  on conflict do nothing;

-- dossier editor: the measures of the sections Involvierte Fachstellen (V14.nn)
insert into str_datenkatalog (feldnr) values
  ('V14.01'),
  ('V14.02'),
  ('V14.03'),
  ('V14.04'),
  ('V14.05'),
  ('V14.06'),
  ('V14.07'),
  ('V14.08'),
  ('V14.09'),
  ('V14.10'),
  ('V14.11'),
  ('V14.12'),
  ('V14.13'),
  ('V14.14'),
  ('V14.15'),
  ('V14.16'),
  ('V14.17'),
  ('V14.18'),
  ('V14.19'),
  ('V14.20'),
  ('V14.21'),
  ('V14.22'),
  ('V14.23'),
  ('V14.24'),
  ('V14.25'),
  ('V14.26'),
  ('V14.29'),
  ('V14.30'),
  ('V14.31')
  on conflict do nothing;
insert into str_label (varno, sprache_id, bezeichnung) values
  ('V14.01', 1, 'Amtsvormundschaft'),
  ('V14.02', 1, 'Jugendanwaltschaft'),
  ('V14.03', 1, 'Jugendamt'),
  ('V14.04', 1, 'Bewährungshilfe'),
  ('V14.05', 1, 'Spitex'),
  ('V14.06', 1, 'Wohnungsvermittlung'),
  ('V14.07', 1, 'Vermittlung'),
  ('V14.08', 1, 'Sozialberatung'),
  ('V14.09', 1, 'Jugendberatung'),
  ('V14.10', 1, 'Eheberatung'),
  ('V14.11', 1, 'Familienberatung'),
  ('V14.12', 1, 'Ausländerberatung'),
  ('V14.13', 1, 'Rechtsberatung'),
  ('V14.14', 1, 'Materielle Leistungen'),
  ('V14.15', 1, 'Schuldenberatung'),
  ('V14.16', 1, 'Budgetberatung'),
  ('V14.17', 1, 'Kinderbetreuung'),
  ('V14.18', 1, 'Opferhilfeberatung'),
  ('V14.19', 1, 'Berufsberatung'),
  ('V14.20', 1, 'Weiterbildungsmassnahme'),
  ('V14.21', 1, 'Gesundheitsberatung'),
  ('V14.22', 1, 'Alkoholberatung'),
  ('V14.23', 1, 'Drogenberatung'),
  ('V14.24', 1, 'Psychiatrische Dienste'),
  ('V14.25', 1, 'Beschäftigungsmassnahme des RAV'),
  ('V14.26', 1, 'Beschäftigungsmassnahme der Gemeinde'),
  ('V14.29', 1, 'Unterbringung der antragstellenden Person'),
  ('V14.30', 1, 'Unterbringung eines Mitglieds der Unterstützungseinheit'),
  ('V14.31', 1, 'Unterbringung einer Person im Haushalt')
  on conflict do nothing;

-- dossier editor: the sections of the incomes and the assets (their fields are not yet on screen)
insert into sektion (sektion_id, help_id) values (128, null), (129, null), (130, null) on conflict do nothing;
insert into sektion_bez (sektion_id, sprache_id, bezeichnung) values
  (128, 1, 'Einnahmen der Unterstützungseinheit'), (128, 2, 'Revenus de l''unité d''assistance'), (128, 3, 'Entrate dell''unità di sostegno'),
  (129, 1, 'Einnahmen antragstellende Person'), (129, 2, 'Revenus de la personne requérante'), (129, 3, 'Entrate della persona richiedente'),
  (130, 1, 'Vermögen'), (130, 2, 'Fortune'), (130, 3, 'Patrimonio')
  on conflict do nothing;

-- dossier editor: captions of the member lists (LABEL_MITGLIED_* numbered with the member's place)
insert into str_label (varno, sprache_id, bezeichnung) values
  ('HEADER_MITGLIED', 1, 'Mitglied'), ('HEADER_NACHNAME', 1, 'Nachname'), ('HEADER_VORNAME', 1, 'Vorname'),
  ('HEADER_GESCHLECHT', 1, 'Geschlecht'), ('HEADER_BEZIEHUNGSTYP', 1, 'Beziehungstyp'),
  ('LABEL_MITGLIED_UE', 1, 'Mitglied UE {0}'), ('LABEL_MITGLIED_HH', 1, 'Mitglied HH {0}')
  on conflict do nothing;

-- dossier editor, second part (issue 9): budget and its dialogs, benefit administration, cantonal and Dalrivik sections
insert into str_label (varno, sprache_id, bezeichnung) values
  ('BUTTON_DETAILLIERUNG', 1, 'Detaillierung der Integrationszulagen'), ('BUTTON_INTEGRATIONSBEMUEHUNGEN', 1, 'Integrationsbemühungen'),
  ('TITEL_INTEGRATIONSBEMUEHUNGEN', 1, 'Integrationsbemühungen'), ('TITEL_INTEGRATIONSZULAGEN', 1, 'Detaillierung der Integrationszulagen'),
  ('TITEL_BETRAG', 1, 'Integrationszulagen: Antwort, Betrag und Grund'), ('LABEL_PERSON_NN_VN', 1, '{0} {1}')
  on conflict do nothing;
insert into str_datenkatalog (feldnr) values ('V11.p.213'), ('V11.p.223') on conflict do nothing;
insert into str_label (varno, sprache_id, bezeichnung) values ('V11.p.213', 1, 'Grund der Massnahme'), ('V11.p.223', 1, 'Grund der Massnahme') on conflict do nothing;
-- the applicant's incomes (V10.0n1 has the income, V10.0n2 its amount per month)
insert into str_datenkatalog (feldnr) values ('V10.011'), ('V10.021'), ('V10.022'), ('V10.031'), ('V10.032'),
  ('V10.041'), ('V10.042') on conflict do nothing;
insert into str_label (varno, sprache_id, bezeichnung) values
  ('LABEL_EINNAHMEN_ANTRAGSTELLER', 1, 'Einnahmen der antragstellenden Person'), ('LABEL_TOTAL_EINNAHMEN_ANTRAGSTELLER', 1, 'Total Einnahmen der antragstellenden Person:'),
  ('V10.011', 1, 'Erwerbseinkommen'), ('V10.021', 1, 'Sozialversicherungsleistungen'), ('V10.031', 1, 'Bedarfsabhängige Leistungen'), ('V10.041', 1, 'Übrige Einkommen')
  on conflict do nothing;
-- the incomes of the support unit: per kind (sh_einkommensart_id) as income of a WBSL benefit (V12.1nn) and as additional
-- income (V12.3nn); the unit's monthly incomes (V12.20-V12.24)
insert into str_datenkatalog (feldnr) values ('V12.103'), ('V12.104'), ('V12.105'), ('V12.106'), ('V12.107'),
  ('V12.115'), ('V12.303'), ('V12.304'), ('V12.305'), ('V12.306'), ('V12.307'), ('V12.315'),
  ('V12.22'), ('V12.23'), ('V12.24') on conflict do nothing;
insert into str_label (varno, sprache_id, bezeichnung) values
  ('LABEL_EINNAHMEN_UE', 1, 'Einnahmen der Unterstützungseinheit nach Einkommensart (Betrag pro Monat)'), ('LABEL_EINKOMMEN_WBSL', 1, 'Einkommen WBSL'),
  ('LABEL_ZUSATZEINKOMMEN', 1, 'Zusatzeinkommen'), ('LABEL_EINNAHMEN_UE_MONAT', 1, 'Monatliche Einnahmen der Unterstützungseinheit'),
  ('V12.103', 1, 'Renten und Taggelder'), ('V12.104', 1, 'Unterhaltsbeiträge'), ('V12.105', 1, 'Kinder- und Ausbildungszulagen'),
  ('V12.106', 1, 'Mutterschaftsentschädigung'), ('V12.107', 1, 'Stipendien'), ('V12.115', 1, 'Übrige Einkommen'),
  ('V12.20', 1, 'Gesamtes anrechenbares Einkommen der UE pro Monat'), ('V12.21', 1, 'Erwerbseinkommen der UE pro Monat'),
  ('V12.22', 1, 'Sozialversicherungsleistungen der UE pro Monat'), ('V12.23', 1, 'Bedarfsabhängige Leistungen der UE pro Monat'),
  ('V12.24', 1, 'Zusatzeinkommen der UE pro Monat')
  on conflict do nothing;
-- the assets (V12.51-V12.53)
insert into str_datenkatalog (feldnr) values ('V12.51'), ('V12.52'), ('V12.53') on conflict do nothing;
insert into str_label (varno, sprache_id, bezeichnung) values
  ('LABEL_VERMOEGEN', 1, 'Vermögen der Unterstützungseinheit'), ('V12.51', 1, 'Vermögensfreibetrag'), ('V12.52', 1, 'Guthaben bei der Pensionskasse'),
  ('V12.53', 1, 'Wohneigentum')
  on conflict do nothing;
-- benefit administration ZL ZH: the supplementary benefits of the canton of Zurich (kind 35 of class 3, Leistungsfilter 5),
-- their three benefits (V41.01-V41.09: granted, amount granted, amount paid); the sections of the other classes are inactive
insert into sh_leistungsklasse (sh_leistungsklasse_id, code, sortierung, b_aktiv, b_aktiv_wbsl) values (3, 'ZLZH', 3, 0, 1);
insert into sh_leistungsklasse_bez (sh_leistungsklasse_id, sprache_id, bezeichnung, abkuerzung) values
  (3, 1, 'Zusatzleistungen Kanton Zürich', 'ZL ZH'), (3, 2, 'Prestations complémentaires canton de Zurich', 'PC ZH'), (3, 3, 'Prestazioni complementari Cantone di Zurigo', 'PC ZH');
insert into sh_leistungsart (sh_leistungsart_id, code, sortierung, sh_leistungsklasse_id, leistungsfilter_id) values (35, null, 5, 3, 5);
insert into sh_leistungsart_bez (sh_leistungsart_id, sprache_id, bezeichnung) values
  (35, 1, 'Zusatzleistungen zur AHV/IV (Kanton Zürich)'), (35, 2, 'Prestations complémentaires à l''AVS/AI (canton de Zurich)'), (35, 3, 'Prestazioni complementari all''AVS/AI (Cantone di Zurigo)');
insert into sektion_inaktiv (sh_leistungsklasse_id, sektion_id) values (3, 113), (3, 114), (3, 115);
insert into str_datenkatalog (feldnr) values ('V41.01'), ('V41.02'), ('V41.03'), ('V41.04'), ('V41.05'),
  ('V41.06'), ('V41.07'), ('V41.08'), ('V41.09') on conflict do nothing;
insert into str_label (varno, sprache_id, bezeichnung) values
  ('LABEL_VERWALTUNG_LEISTUNGEN_ZLZH', 1, 'Verwaltung der Leistungen (ZL ZH)'), ('LABEL_ZUGESPROCHEN', 1, 'Zugesprochen'), ('LABEL_AUSBEZAHLT', 1, 'Ausbezahlt'),
  ('V41.01', 1, 'Ergänzungsleistungen des Bundes'), ('V41.04', 1, 'Beihilfe des Kantons'), ('V41.07', 1, 'Zuschuss der Gemeinde')
  on conflict do nothing;
-- Dalrivik: the sections of the integration measures, the budget and the modalities
insert into sektion (sektion_id, help_id) values (131, null), (132, null), (133, null) on conflict do nothing;
insert into sektion_bez (sektion_id, sprache_id, bezeichnung) values
  (131, 1, 'Eingliederungsmassnahmen'), (131, 2, 'Mesures d''insertion'), (131, 3, 'Misure d''inserimento'),
  (132, 1, 'Budget'), (132, 2, 'Budget'), (132, 3, 'Budget'),
  (133, 1, 'Modalitäten'), (133, 2, 'Modalités'), (133, 3, 'Modalità')
  on conflict do nothing;
insert into str_label (varno, sprache_id, bezeichnung) values
  ('LABEL_MESURES_INSERTION', 1, 'Eingliederungsmassnahmen'), ('LABEL_MESURES_INSERTION', 2, 'Mesures d''insertion'),
  ('LABEL_MODALITES', 1, 'Modalitäten'), ('LABEL_MODALITES', 2, 'Modalités'),
  ('LABEL_DALRIVIK_BUDGET_SAS_PRESTATIONS', 1, 'Budget der Leistungen:'), ('LABEL_DALRIVIK_BUDGET_SAS_PRESTATIONS', 2, 'Budget des prestations :'),
  ('LABEL_DALRIVIK_COLLABORATEUR_MI', 1, 'Mitarbeiter/in Eingliederungsmassnahmen (MI):'), ('LABEL_DALRIVIK_COLLABORATEUR_MI', 2, 'Collaborateur/trice MI :')
  on conflict do nothing;
-- Dalrivik: the base URL of the GED document search (a URL on this machine), to which the cantonal number is appended
insert into db_option (option_name, option_value) values ('ged_url', 'http://localhost/ged/recherche?nocantonal=');
-- Tests topic (issue 18): the test cases; the stored dossier filters that test case 15 runs (the dossier list's rules
-- of missing opening states and missing closures; no December payment and no last payment date); plausibility messages
-- for the variables that the help texts name (case 3: each message names its varno in every language, its sektion_help
-- is the help of that variable in the data catalogue); the XPath of the coloured variables (case 10 finds them by it)
insert into testfall (testfall_id, nummer, name) values
  (3, 3, 'Hilfetexte, Variablennummern, Datenkatalog und Plausimeldungen'),
  (4, 4, 'Klassieren: Anfangszustand, Stichtag und freiwillig'),
  (5, 5, 'Klassieren und Deklassieren'),
  (6, 6, 'Backup einlesen und wieder erstellen'),
  (10, 10, 'Filterfarben des Datenkatalogs'),
  (15, 15, 'Gespeicherte Dossierfilter');
insert into c_filter (filter_id, filter_klasse_id, sql_from, sql_where) values
  (13, 2, 'sh_dossier', 'sh_dossier.version = 0 AND (sh_dossier.beendigungsgrund_id < 0 OR sh_dossier.beendigungsgrund_id IS NULL OR DATEPART(yyyy, sh_dossier.dat_abgeschlossen) >= 9998 OR sh_dossier.dat_abgeschlossen IS NULL) AND sh_dossier.sh_leistungsart_id >= 1 AND sh_dossier.sh_leistungsart_id <= 6 AND sh_dossier.dat_erste_auszahlung > CONVERT(datetime, ''1.1.2004'', 104) AND DATEDIFF(dy, sh_dossier.dat_erste_auszahlung, GETDATE()) > 42 AND DATEPART(yyyy, sh_dossier.dat_erste_auszahlung) < 9998 AND sh_dossier.sh_dossier_id NOT IN (SELECT sh_dossier_id FROM sh_dossier WHERE version = DATEPART(yyyy, dat_erste_auszahlung))'),
  (14, 2, 'sh_dossier INNER JOIN v_sh_leistungsart ON v_sh_leistungsart.sh_leistungsart_id = sh_dossier.sh_leistungsart_id INNER JOIN v_sh_leistungsklasse ON v_sh_leistungsklasse.sh_leistungsklasse_id = v_sh_leistungsart.sh_leistungsklasse_id', 'sh_dossier.version = 0 AND (sh_dossier.beendigungsgrund_id < 0 OR sh_dossier.beendigungsgrund_id IS NULL OR DATEPART(yyyy, sh_dossier.dat_abgeschlossen) >= 9997 OR sh_dossier.dat_abgeschlossen IS NULL) AND v_sh_leistungsklasse.b_aktiv = 1 AND DATEDIFF(dy, sh_dossier.dat_letzte_zahlung, GETDATE()) > 180 AND DATEPART(yyyy, sh_dossier.dat_letzte_zahlung + 184) <= sh_dossier.jahr'),
  (15, 2, 'sh_dossier', 'sh_dossier.version = 0 AND sh_dossier.b_bezug_stichtag = 2 AND sh_dossier.dat_letzte_zahlung IS NULL');
insert into c_filter_bez (filter_id, sprache_id, bezeichnung) values
  (13, 1, 'Fehlende Anfangszustände (verletzte 6 Wochenregel)'), (13, 2, 'États initiaux manquants (règle des 6 semaines violée)'), (13, 3, 'Stati iniziali mancanti (regola delle 6 settimane violata)'),
  (14, 1, 'Fehlendes Abschlussdatum (verletzte 6 Monateregel)'), (14, 2, 'Date de clôture manquante (règle des 6 mois violée)'), (14, 3, 'Data di chiusura mancante (regola dei 6 mesi violata)'),
  (15, 1, 'Letzte Zahlung'), (15, 2, 'Dernier versement'), (15, 3, 'Ultimo versamento');
insert into plausi (plausi_id, bedingung) values
  (5, 'sh_dossier.sh_leistungsart_id IN (SELECT sh_leistungsart_id FROM sh_leistungsart WHERE b_aktiv = 0)'),
  (6, 'sh_dossier.jahr < year(sh_dossier.dat_aufnahme)'),
  (7, 'NOT EXISTS (SELECT 1 FROM sh_dossier_adresse JOIN adresse ON adresse.adresse_id = sh_dossier_adresse.adresse_id WHERE sh_dossier_adresse.sh_dossier_id = sh_dossier.sh_dossier_id AND sh_dossier_adresse.version = sh_dossier.version AND adresse.nachname <> '''')'),
  (8, 'EXISTS (SELECT 1 FROM sh_dossier_adresse JOIN adresse ON adresse.adresse_id = sh_dossier_adresse.adresse_id WHERE sh_dossier_adresse.sh_dossier_id = sh_dossier.sh_dossier_id AND sh_dossier_adresse.version = sh_dossier.version AND adresse.plz NOT IN (SELECT plz FROM plz))'),
  (9, 'antragsteller.geschlecht_id NOT IN (SELECT geschlecht_id FROM geschlecht)'),
  (10, 'antragsteller.erlernter_beruf_id NOT IN (SELECT beruf_id FROM beruf)'),
  (11, 'antragsteller.aktueller_beruf_id NOT IN (SELECT beruf_id FROM beruf)');
insert into plausimeldung (plausimeldung_id, plausi_id, plausiregel_klasse_id, plausimeldung_klasse_id, identifikation, varno, sprung_varno, sektion_help, sektions) values
  (5, 5, 1, 1, 'P0100-1', '1.00', '1.00', 1001, '101'),
  (6, 6, 1, 1, 'P0101-1', '1.01', '1.01', 1002, '101'),
  (7, 7, 1, 1, 'P0201-1', '2.01', '2.01', 1003, '101'),
  (8, 8, 2, 2, 'P0206-1', '2.06', '2.06', 1004, '101'),
  (9, 9, 1, 1, 'P0402-1', '4.02', '4.02', 1006, '102'),
  (10, 10, 1, 1, 'P0709-1', '7.09', '7.09', 1007, '106'),
  (11, 11, 1, 1, 'P0710-1', '7.10', '7.10', 1008, '106');
insert into plausimeldung_bez (plausimeldung_id, sprache_id, meldung) values
  (5, 1, 'Die Leistungsart ist nicht mehr gültig (Var 1.00).'),
  (5, 2, 'Le type de prestation n''est plus valable (Var 1.00).'),
  (5, 3, 'Il tipo di prestazione non è più valido (Var 1.00).'),
  (6, 1, 'Das Erhebungsjahr liegt vor dem Jahr der Aufnahme (Var 1.01).'),
  (6, 2, 'L''année d''enquête précède l''année d''admission (Var 1.01).'),
  (6, 3, 'L''anno di rilevazione precede l''anno d''ammissione (Var 1.01).'),
  (7, 1, 'Der Name der antragstellenden Person fehlt (Var 2.01).'),
  (7, 2, 'Le nom du requérant manque (Var 2.01).'),
  (7, 3, 'Manca il cognome del richiedente (Var 2.01).'),
  (8, 1, 'Die Postleitzahl ist keine Schweizer Postleitzahl (Var 2.06).'),
  (8, 2, 'Le numéro postal n''est pas un numéro postal suisse (Var 2.06).'),
  (8, 3, 'Il numero postale non è un numero postale svizzero (Var 2.06).'),
  (9, 1, 'Das Geschlecht der antragstellenden Person ist unbekannt (Var 4.02).'),
  (9, 2, 'Le sexe du requérant est inconnu (Var 4.02).'),
  (9, 3, 'Il sesso del richiedente è sconosciuto (Var 4.02).'),
  (10, 1, 'Der erlernte Beruf ist nicht in der Berufsliste (Var 7.09).'),
  (10, 2, 'La profession apprise ne figure pas dans la liste des professions (Var 7.09).'),
  (10, 3, 'La professione appresa non figura nell''elenco delle professioni (Var 7.09).'),
  (11, 1, 'Die berufliche Tätigkeit ist nicht in der Berufsliste (Var 7.10).'),
  (11, 2, 'L''activité professionnelle ne figure pas dans la liste des professions (Var 7.10).'),
  (11, 3, 'L''attività professionale non figura nell''elenco delle professioni (Var 7.10).');
update plausimeldung set sektion_help = 1005 where varno = '4.01';
update str_datenkatalog set xpath = x.xpath from (values
  ('V01.00', '/dossier/sh_dossier/sh_leistungsart_id'), ('V01.01;gem_slt', '/dossier/sh_dossier/gemeinde_id'),
  ('V01.01;j', '/dossier/sh_dossier/jahr'), ('V01.02', '/dossier/sh_dossier/dat_aufnahme'),
  ('V01.04', '/dossier/sh_dossier/dat_beginn_anspruch'), ('V01.05', '/dossier/antragsteller/versichertennummer'),
  ('V02.01', '/dossier/adresse/nachname'), ('V02.02', '/dossier/adresse/vorname'), ('V02.06', '/dossier/adresse/plz'),
  ('V03.05', '/dossier/antragsteller/buerger_gemeinde_id'), ('V04.01', '/dossier/antragsteller/dat_geburt'),
  ('V04.02', '/dossier/antragsteller/geschlecht_id'), ('V04.03', '/dossier/antragsteller/zivilstand_id'),
  ('V04.04', '/dossier/antragsteller/nationalitaet_land_id'), ('V04.05', '/dossier/antragsteller/aufenthaltsstatus_id'),
  ('V04.07', '/dossier/antragsteller/b_allein_im_hh'), ('V04.08', '/dossier/sh_dossier/anz_personen_hh'),
  ('V04.09', '/dossier/sh_dossier/anz_personen_ue'), ('V04.10', '/dossier/antragsteller/geburtsort'),
  ('V06.01', '/dossier/sh_dossier/sh_wohnsituation_id'), ('V07.011', '/dossier/antragsteller_erwerbsit/erwerbsituation_id'),
  ('V07.09', '/dossier/antragsteller/erlernter_beruf_id'), ('V07.10', '/dossier/antragsteller/aktueller_beruf_id'),
  ('V99.01', '/dossier/sh_dossier/mut_usr')) x (feldnr, xpath) where str_datenkatalog.feldnr = x.feldnr;
