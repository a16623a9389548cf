#!/usr/bin/env bash
# Installs what the project needs on Debian (as root), builds every part, and puts the report
# programs with their files, the Ocorrencias stand-in and the buttons' blank images where the main
# program starts them: $LocalAppData/Landevo/rel.
set -euo pipefail
cd "$(dirname "$0")"
if ! command -v mono > /dev/null || ! command -v isql-fb > /dev/null || ! command -v Xvfb > /dev/null || ! command -v xdotool > /dev/null; then
  apt-get update -q
  DEBIAN_FRONTEND=noninteractive apt-get install -y -q mono-complete firebird3.0-server xvfb xdotool
fi
dotnet build Landevo.sln -c Release
. stubs/ambiente.sh
rel="$LocalAppData/Landevo/rel"
mkdir -p "$rel"
for parte in RelatorioDesempenho RelatorioMateriais RelatorioProducao RelatorioTemperaturaControlador stubs/Ocorrencias; do
  cp -r "$parte/bin/Release/net48/." "$rel/"
done
for imagem in Desempenho Producao Materiais TemperaturaControlador Ocorrencias; do
  cp Recursos/Vazio.png "$rel/$imagem.png"
done
