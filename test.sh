#!/usr/bin/env bash
# Builds regHelper and runs it under Mono against a new registry folder and a stand-in explorer.
dotnet build src/regHelper >/dev/null || exit 1
r=$(mktemp -d) e=$PWD/src/regHelper/bin/Debug/net48 p=0 f=0
cp /bin/sleep $r/explorer
$r/explorer 60 &
MONO_REGISTRY_PATH=$r mono $e/regHelper.exe
wait $!
[ $? = 137 ] && p=$((p+1)) || f=$((f+1))
check() { grep -qF ">$2</value>" "$r/ClassesRoot/$1/values.xml" && p=$((p+1)) || f=$((f+1)); }
check .ybj ybj
check ybj/defaulticon "$e/\\file_icon.ico"
check ybj/shell/open/command "&quot;${e%/*/*}\\yunbianju.exe&quot; &quot;%1&quot;"
echo "$p passed, $f failed"
[ $f = 0 ]
