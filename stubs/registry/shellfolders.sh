#!/usr/bin/env bash
# Stand-in for the Windows registry keys the program reads (used when it runs under Mono).
# Writes the Explorer "Shell Folders" values and creates the Run key in Mono's registry:
# HKEY_LOCAL_MACHINE under $MONO_REGISTRY_PATH (Mono's default /etc/mono/registry when unset),
# HKEY_CURRENT_USER under $HOME/.mono/registry. The folders they name are made under $HOME.
set -euo pipefail

machine="${MONO_REGISTRY_PATH:-/etc/mono/registry}/LocalMachine/software/microsoft/windows/currentversion"
user="$HOME/.mono/registry/CurrentUser/software/microsoft/windows/currentversion"

# shell_folders KEYDIR NAME FOLDER [NAME FOLDER...]: one string value a folder, the folder made
shell_folders() {
    local dir="$1/explorer/shell folders"
    shift
    mkdir -p "$dir"
    {
        echo "<values>"
        while [ $# -gt 0 ]; do
            mkdir -p "$2"
            printf '<value name="%s"\ntype="string">%s</value>\n' "$1" "$2"
            shift 2
        done
        echo "</values>"
    } > "$dir/values.xml"
}

shell_folders "$machine" \
    "Common Programs" "$HOME/All Users/Start Menu/Programs" \
    "Common Desktop" "$HOME/All Users/Desktop" \
    "Common Administrative Tools" "$HOME/All Users/Start Menu/Programs/Administrative Tools"
shell_folders "$user" \
    "Programs" "$HOME/Start Menu/Programs" \
    "Administrative Tools" "$HOME/Start Menu/Programs/Administrative Tools"

# The Run key keeps the values already in it.
mkdir -p "$user/run"
