#!/bin/bash
# Builds, then runs the program as a user would.
dotnet build src -o out -v q || exit 1
p=0; f=0; t=$(mktemp -d)
check() { if "$@"; then p=$((p+1)); else f=$((f+1)); echo "FAIL: $*"; fi; }
record() { check grep -q "<hyp:loan xmlns:hyp=\"urn:h\"><hyp:nr>$1</hyp:nr><hyp:version>$2</hyp:version></hyp:loan>\$" $t/loans/$1_$2.xml; }
echo '<hyp:loans xmlns:hyp="urn:h"><hyp:loan><hyp:nr>101</hyp:nr><hyp:version>2</hyp:version></hyp:loan><hyp:loan><hyp:nr>102</hyp:nr><hyp:version>1</hyp:version></hyp:loan></hyp:loans>' > $t/loans.xml
check dotnet out/extractXMLRecord.dll $t/loans.xml hyp:loan hyp:nr hyp:version
record 101 2
record 102 1
out=$(dotnet out/extractXMLRecord.dll $t/loans.xml hyp:loan)
check [ $? = 1 ]
check grep -q "3 or more parameters" <<< "$out"
echo "$p passed, $f failed"
[ $f = 0 ]
