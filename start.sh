#!/usr/bin/env bash
# Starts EVSARA: starts PostgreSQL if it isn't running, creates the database if it is missing, sets the registry
# values that the installer would write (stand-in for the installer), builds the program if the exe is missing,
# and runs it on Mono. Installs nothing.
# Usage: bash start.sh [--dalrivik] [--testsystem]   (--dalrivik: the Dalrivik variant, on the database evsara_dalrivik;
# --testsystem: the installation is a test system, its administrator sees the Tests topic; the test data goes into the
# data folder's Tests)
# EVSARA_DB names another database than evsara (create-db.sh and the tests read it too).
#
# Mono keeps the registry in files: ~/.mono/registry/CurrentUser/<key path, lower case>/values.xml, one
# <value name=".." type="string|int">..</value> per value (<value .../> where empty, <values/> where none). reg_set
# writes such a value (perl edits the file).
set -euo pipefail
cd "$(dirname "$0")"
ROOT=$(pwd)

DALRIVIK=0
TESTSYSTEM=0
for arg in "$@"; do
  case "$arg" in
    --dalrivik) DALRIVIK=1 ;;
    --testsystem) TESTSYSTEM=1 ;;
    *) echo "usage: $0 [--dalrivik] [--testsystem]" >&2; exit 2 ;;
  esac
done

EXE=src/bin/Release/net48/EVSARA.exe
KEY='Software\Allador\EVSARA3'
DB=${EVSARA_DB:-evsara}
[ "$DALRIVIK" = 1 ] && DB=${DB}_dalrivik

# reg_set KEY NAME string|int VALUE [ifabsent]  -- HKEY_CURRENT_USER\KEY NAME = VALUE
reg_set() {
  local dir="$HOME/.mono/registry/CurrentUser/$(printf '%s' "$1" | tr '\\' '/' | tr 'A-Z' 'a-z')"
  mkdir -p "$dir"
  [ -f "$dir/values.xml" ] || printf '<values>\n</values>\n' > "$dir/values.xml"
  NAME="$2" TYPE="$3" VALUE="$4" IFABSENT="${5:-}" perl -0777 -i -pe '
    my ($n, $t, $v, $ifabsent) = @ENV{qw(NAME TYPE VALUE IFABSENT)};
    my $re = qr/<value\s+name="\Q$n\E"\s[^>]*?(?:\/>|>[^<]*<\/value>)\s*/s;
    unless ($ifabsent && /$re/) {
      s/$re//g;
      s/<values\s*\/>/<values>\n<\/values>/;
      $v =~ s/&/&amp;/g; $v =~ s/</&lt;/g; $v =~ s/>/&gt;/g; $v =~ s/"/&quot;/g;
      s/<\/values>/<value name="$n" type="$t">$v<\/value>\n<\/values>/;
    }' "$dir/values.xml"
}

# psql as the postgres superuser
as_postgres() {
  if [ "$(id -un)" = postgres ]; then
    (cd / && psql -X -q -v ON_ERROR_STOP=1 "$@")
  else
    (cd / && runuser -u postgres -- psql -X -q -v ON_ERROR_STOP=1 "$@")
  fi
}

# database
service postgresql status >/dev/null 2>&1 || service postgresql start >/dev/null
bash src/Database/create-db.sh
if [ "$DALRIVIK" = 1 ] && [ "$(as_postgres -tAc "select 1 from pg_database where datname = '$DB'")" != 1 ]; then
  # a copy of the EVSARA database, of the type Dalrivik
  as_postgres -c "create database $DB owner evsara template ${EVSARA_DB:-evsara}"
  as_postgres -d "$DB" -c "update db_option set option_value = 'Dalrivik' where option_name = 'database_type'"
  echo "database $DB created"
fi

# the installation's registry values (installer's stand-in)
DATA="$HOME/EVSARA"
mkdir -p "$DATA"
reg_set "$KEY\\allgemein" PGM string "$ROOT/src/bin/Release/net48"
reg_set "$KEY\\allgemein" Dalrivik int "$DALRIVIK"
# the cantonal selection: in the Dalrivik variant Dalrivik, the only one its options offer; the standard variant's
# options offer Standard and Kanton Zürich
if [ "$DALRIVIK" = 1 ]; then
  reg_set "$KEY\\user" KantonaleAuswahl string Dalrivik
elif grep -qs '>Dalrivik</value>' "$HOME/.mono/registry/CurrentUser/software/allador/evsara3/user/values.xml"; then
  reg_set "$KEY\\user" KantonaleAuswahl string Standard
fi
reg_set "$KEY\\allgemein" FristInaktiveBoardEintraegeLoeschen int 30 ifabsent
reg_set "$KEY\\user" Data string "$DATA"
reg_set "$KEY\\features" Autoupdate int 1
reg_set "$KEY\\features" Board int 1
reg_set "$KEY\\features" SedexOption int 1
reg_set "$KEY\\features" StammdatenWebservice int 1
# the master-data web service (its stand-in below) and the days between two updates
reg_set "$KEY\\stammdaten" WebserviceUrl string "http://localhost:8734/EVSARAStammdaten/"
reg_set "$KEY\\stammdaten" WaitDays int 7 ifabsent
# the sedex adapter (its stand-in stubs/Sedex, which also answers for the central plausibility service): its home
# folder under the data folder with bin/sedex-client-start.bat and -stop.bat (shell scripts under the names that
# EVSARA starts) and the folders outbox, inbox, receipts; its monitoring URL and web service on localhost:8736; the
# profile "sedex" that an installation has, where none is kept yet (both ways inactive until ticked in the options)
SEDEX_HOME="$DATA/sedex"
SEDEX_URL=http://localhost:8736/sedex/
mkdir -p "$SEDEX_HOME/bin" "$SEDEX_HOME/outbox" "$SEDEX_HOME/inbox" "$SEDEX_HOME/receipts"
cat > "$SEDEX_HOME/bin/sedex-client-start.bat" <<EOF
#!/bin/sh
# starts the sedex adapter (stand-in) of this home folder unless it runs
H="$SEDEX_HOME"
[ -f "\$H/adapter.pid" ] && grep -q SedexAdapter "/proc/\$(cat "\$H/adapter.pid")/cmdline" 2>/dev/null && exit 0
cd "\$H" && nohup mono "$ROOT/stubs/Sedex/bin/Release/net48/SedexAdapter.exe" "\$H" "$SEDEX_URL" >> "\$H/adapter.log" 2>&1 &
EOF
cat > "$SEDEX_HOME/bin/sedex-client-stop.bat" <<EOF
#!/bin/sh
# stops the sedex adapter of this home folder
H="$SEDEX_HOME"
[ -f "\$H/adapter.pid" ] && grep -q SedexAdapter "/proc/\$(cat "\$H/adapter.pid")/cmdline" 2>/dev/null && kill "\$(cat "\$H/adapter.pid")"
rm -f "\$H/adapter.pid"
EOF
chmod +x "$SEDEX_HOME/bin/sedex-client-start.bat" "$SEDEX_HOME/bin/sedex-client-stop.bat"
reg_set "$KEY\\sedex\\common" SenderId string T6-EVSARA-1 ifabsent
reg_set "$KEY\\sedex\\common" MessageIdPrefix int 1 ifabsent
reg_set "$KEY\\sedex\\common" RetryLimit int 2 ifabsent
reg_set "$KEY\\sedex\\common" RetryDelay int 2 ifabsent
reg_set "$KEY\\sedex\\common" MonitoringUrl string "${SEDEX_URL}monitoring" ifabsent
reg_set "$KEY\\sedex\\sync" Active int 0 ifabsent
reg_set "$KEY\\sedex\\sync" UrlBase string "${SEDEX_URL}webproxy/" ifabsent
reg_set "$KEY\\sedex\\sync" MessageType int 2101 ifabsent
reg_set "$KEY\\sedex\\sync" ResponseTimeout int 60 ifabsent
reg_set "$KEY\\sedex\\sync" ResponseTimeoutTest int 30 ifabsent
reg_set "$KEY\\sedex\\async" Active int 0 ifabsent
reg_set "$KEY\\sedex\\async" RecipientId string T6-PLAUSEX-1 ifabsent
reg_set "$KEY\\sedex\\async" MessageType int 2102 ifabsent
reg_set "$KEY\\sedex\\async" Home string "$SEDEX_HOME" ifabsent
reg_set "$KEY\\sedex\\async" Outbox string "$SEDEX_HOME/outbox" ifabsent
reg_set "$KEY\\sedex\\async" Inbox string "$SEDEX_HOME/inbox" ifabsent
reg_set "$KEY\\sedex\\async" Receipt string "$SEDEX_HOME/receipts" ifabsent
reg_set "$KEY\\sedex\\async" ResponseTimeout int 120 ifabsent
reg_set "$KEY\\sedex\\async" ResponseTimeoutTest int 60 ifabsent
# the autoupdate client's installation: active, its parameters per update kind, the service account's key
# (HKEY_USERS, which Mono keeps in its machine store), the working folder
AU='Software\Allador\Autoupdate\EVSARA'
reg_set "$AU" AutoupdateAktiv int 1
for kind in Programmupdate Datenbankupdate; do
  reg_set "$AU\\$kind" InstallationAktiv int 0 ifabsent
  reg_set "$AU\\$kind" AutomatischerUpdate int 1 ifabsent
  reg_set "$AU\\$kind" AutomatischeInstallation int 1 ifabsent
  reg_set "$AU\\$kind" Periodizitaet int 7 ifabsent
  reg_set "$AU\\$kind" LetzterAutoupdate string "2000-01-01 00:00:00" ifabsent
  reg_set "$AU\\$kind" InstallationAktivSeit string "2000-01-01 00:00:00" ifabsent
  reg_set "$AU\\$kind" LetzterUpdate string "2000-01-01 00:00:00" ifabsent
done
mkdir -p /etc/mono/registry/Users/.default/software/allador/autoupdate/evsara 2>/dev/null || true
mkdir -p "$DATA/Autoupdate"
# the mail client's outbox (its stand-in, CMapiWrapper in stubs/Concevis/Office, writes each mail there as .eml)
reg_set 'Software\Concevis\Mapi' Outbox string "$DATA/Mail"
reg_set "$KEY\\Options" ReportFolder string "$ROOT/src/bin/Release/net48/Berichte"
# the test system: the test cases' settings (Testsystem true; kept where they exist), the backup and the data catalogue
if [ "$TESTSYSTEM" = 1 ]; then
  mkdir -p "$DATA/Tests/Import"
  [ -f "$DATA/Tests/Testsettings.xml" ] || sed "s#@TESTS@#$DATA/Tests#g" src/Tests/Testsettings.xml > "$DATA/Tests/Testsettings.xml"
  perl -0777 -i -pe 's#<Testsystem>false</Testsystem>#<Testsystem>true</Testsystem>#' "$DATA/Tests/Testsettings.xml"
  cp src/Tests/Import/EVSARA3.bk2up "$DATA/Tests/Import/"
  cp src/Tests/Datenkatalog_V2.72.xlsx "$DATA/Tests/"
fi
# the List & Label stand-in's printer: a folder under the data folder
reg_set 'Software\ListLabel25' PrintFolder string "$DATA/Druck"
# the variant's database, and the last-used login values where none are kept yet (the login dialog keeps them)
reg_set "$KEY\\login" InitialCatalog string "$DB"
reg_set "$KEY\\login" DataSource string localhost ifabsent
reg_set "$KEY\\login" Authentification int 1 ifabsent
reg_set "$KEY\\login" DbUsername string evsara ifabsent
reg_set "$KEY\\login" DbPassword string evsara ifabsent
reg_set "$KEY\\login" Username string admin ifabsent

# program, the stand-in for the autoupdate web service (AutoUpdateWebServiceUri in EVSARA.exe.config)
[ -f "$EXE" ] || dotnet build EVSARA.sln -c Release -v q -nologo
# and the stand-ins for the master-data web service and the proxy (localhost:3128)
for STANDIN in stubs/AutoupdateService/bin/Release/net48/AutoupdateService.exe \
    stubs/StammdatenService/bin/Release/net48/StammdatenService.exe stubs/Proxy/bin/Release/net48/Proxy.exe; do
  if [ -f "$STANDIN" ] && ! pgrep -f "$STANDIN" >/dev/null; then
    (cd "$DATA" && nohup mono "$ROOT/$STANDIN" >/dev/null 2>&1 &)
  fi
done
[ -f stubs/Sedex/bin/Release/net48/SedexAdapter.exe ] && "$SEDEX_HOME/bin/sedex-client-start.bat"
# the regional format of a Swiss desktop: the program reads the dates it shows (dd.MM.yyyy) back in it
export LANG=de_CH.UTF-8
MONO_IOMAP=all exec mono "$EXE"
